/*
 * Authenticates each request by turning one of several client credentials into a VSA session id
 * and then into a claims principal. HandleAuthenticateAsync tries a Bearer Authorization header
 * first, then a Basic header, then the sessionId or sessionToken cookie, and the first source that
 * reports found decides the result. Bearer tokens and sessionToken cookies are exchanged for a
 * session id by a GET to the configured session endpoint, while Basic parameters are posted as a
 * form token to the PAT endpoint. CreateAuthTicket validates the id through IVsaSessionProvider
 * and emits role, scope, partition and session claims.
 */
using Pridavex.Vsa.Api.Odata.Common;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using System.Globalization;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Pridavex.Vsa.Api.Odata.Web.Authentication
{
    /// <summary>
    /// Generic over the options type so it can be registered under any scheme whose options derive
    /// from AuthenticationSchemeOptions; the handler itself reads no option values.
    /// </summary>
    public class VsaSessionAuthenticationHandler<TOptions> : AuthenticationHandler<TOptions>
        where TOptions : AuthenticationSchemeOptions, new()
    {
        /// <summary>
        /// The session provider validates ids, the client factory supplies named HttpClients for
        /// the two VSA endpoints, and configuration supplies the endpoint URLs and the PAT secret.
        /// </summary>
        private readonly IVsaSessionProvider _vsaSessionProvider;
        private readonly IHttpClientFactory _clientFactory;
        private readonly IConfiguration _configuration;
        private readonly ILogger<VsaSessionAuthenticationHandler<TOptions>> _logger;

        // since .net core 7+ ISystemClock is obsolete
        public VsaSessionAuthenticationHandler(
            IOptionsMonitor<TOptions> options,
            ILoggerFactory logger,
            UrlEncoder encoder,
            ISystemClock clock,
            IVsaSessionProvider vsaSessionProvider,
            IHttpClientFactory clientFactory,
            IConfiguration configuration)
            : base(options, logger, encoder, clock)
        {
            _vsaSessionProvider = vsaSessionProvider;
            _clientFactory = clientFactory;
            _configuration = configuration;
            // A typed logger built from the injected factory, used for every warning and error
            // this handler writes.
            _logger = logger.CreateLogger<VsaSessionAuthenticationHandler<TOptions>>();
        }

        /// <summary>
        /// Returns NoResult when no credential source applies, so other schemes or the
        /// authorization policy decide; Fail is only produced by CreateAuthTicket when validation
        /// rejects the session id.
        /// </summary>
        protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            // Skip authentication for metadata and swagger endpoints
            if (Request.Path.Value.Contains("$metadata") || Request.Path.Value.Contains("swagger"))
            {
                // A path such as /odata/$metadata or anything under a swagger route is let through
                // unauthenticated; the check is a substring match on the whole path.
                return AuthenticateResult.NoResult();
            }

            // Order matters: once a Bearer header parses, found is true even if the service
            // returned 0, so the Basic and cookie sources are never consulted for that request.
            var (foundBearerToken, sessionIdFromBearerToken) = await GetVsaSessionIdFromBearer();

            if (foundBearerToken)
            {
                return await CreateAuthTicket(sessionIdFromBearerToken);
            }

            var (foundBasicToken, sessionIdFromBasicToken) = await GetSessionIdFromBasic();

            if (foundBasicToken)
            {
                return await CreateAuthTicket(sessionIdFromBasicToken);
            }

            var (found, sessionIdFromVsaToken) = await GetSessionIdFromVsaToken();

            if (found)
            {
                return await CreateAuthTicket(sessionIdFromVsaToken);
            }

            return AuthenticateResult.NoResult();
        }

        /// <summary>
        /// Only the first Authorization value is parsed, and the scheme is compared with ==, so
        /// "bearer" in lower case does not match and falls through to the next source.
        /// </summary>
        private async Task<(bool found, int sessionIdFromBearerToken)> GetVsaSessionIdFromBearer()
        {
            StringValues headerValue = Request.Headers[Microsoft.Net.Http.Headers.HeaderNames.Authorization];
            if (headerValue != StringValues.Empty &&
                AuthenticationHeaderValue.TryParse(headerValue.First(), out var authHeader) &&
                authHeader.Scheme == "Bearer")
            {
                // The bearer parameter is forwarded unchanged to the session service; a failed
                // service call yields 0 rather than an exception.
                int sessionIdFromBearerToken = await GetSessionIdFromVsaAuthService(authHeader.Parameter);
                return (true, sessionIdFromBearerToken);
            }
            return (false, 0);
        }

        private async Task<(bool found, int sessionIdFromBasicToken)> GetSessionIdFromBasic()
        {
            StringValues headerValue = Request.Headers[Microsoft.Net.Http.Headers.HeaderNames.Authorization];
            if (headerValue != StringValues.Empty &&
                AuthenticationHeaderValue.TryParse(headerValue.First(), out var authHeader) &&
                authHeader.Scheme == "Basic")
            {
                // The whole Basic parameter is posted as the token, without Base64 decoding here.
                int sessionIdFromBasicToken = await GetSessionIdFromVsaPatAuthService(authHeader.Parameter);
                return (true, sessionIdFromBasicToken);
            }
            return (false, 0);
        }

        private async Task<(bool found, int sessionIdFromVsaToken)> GetSessionIdFromVsaToken()
        {
            // The sessionId cookie takes precedence; if it is present but not an integer, the
            // method reports not found without looking at a sessionToken cookie.
            if (Request.Cookies.ContainsKey("sessionId"))
            {
                string sessionIdFromVsa = Request.Cookies["sessionId"];

                // Directly obtain the session Id from the VSA
                if (int.TryParse(sessionIdFromVsa, out int sessionIdFromVsaInt))
                {
                    return (true, sessionIdFromVsaInt);
                }
                else
                {
                    _logger.LogWarning("Invalid sessionId cookie passed in request: {SessionIdFromVsa}", sessionIdFromVsa);
                    return (false, 0);
                }
            }
            else if (Request.Cookies.ContainsKey("sessionToken"))
            {
                // Web client OData call, obtain the session Id using the session token
                string sessionToken = Request.Cookies["sessionToken"];
                // A sessionToken cookie is exchanged through the same service call as a Bearer
                // token, so both paths share its 0-on-failure behaviour.
                int sessionIdFromToken = await GetSessionIdFromVsaAuthService(sessionToken);
                return (true, sessionIdFromToken);
            }
            else
            {
                return (false, 0);
            }
        }

        /// <summary>
        /// Any id, including 0 from a failed lookup, goes to ValidateSessionAsync, and only its
        /// boolean result decides between Fail and Success.
        /// </summary>
        private async Task<AuthenticateResult> CreateAuthTicket(int sessionIdValue)
        {
            var (result, roleId, scopeId, partitionId) = await _vsaSessionProvider.ValidateSessionAsync(sessionIdValue);

            if (!result)
            {
                _logger.LogError("VSA session validation failed for session Id {SessionIdValue}", sessionIdValue);
                return AuthenticateResult.Fail("Invalid VSA session.");
            }

            // PartitionId and SessionId are formatted with the invariant culture; roleId and
            // scopeId use their default ToString.
            var claims = new[] {
                        new Claim(VsaAuthClaimType.RoleId, roleId.ToString()),
                        new Claim(VsaAuthClaimType.ScopeId, scopeId.ToString()),
                        new Claim(VsaAuthClaimType.PartitionId, partitionId.ToString(CultureInfo.InvariantCulture)),
                        new Claim(VsaAuthClaimType.SessionId, sessionIdValue.ToString(CultureInfo.InvariantCulture))
                    };

            // Passing Scheme.Name as the authentication type makes the identity report
            // IsAuthenticated as true.
            var identity = new ClaimsIdentity(claims, Scheme.Name);
            var principal = new ClaimsPrincipal(identity);
            var ticket = new AuthenticationTicket(principal, Scheme.Name);
            return AuthenticateResult.Success(ticket);
        }

        /// <summary>
        /// Sends the token as form data to the PAT endpoint, authenticating the call itself with
        /// Basic credentials, and returns the sessionId from the JSON body or 0 if the call fails
        /// or the token is inactive.
        /// </summary>
        private async Task<int> GetSessionIdFromVsaPatAuthService(string sessionToken)
        {
            // Call the VSA API to obtain the session Id using Base64 string (containing the access token)
            string endpoint = _configuration["VsaApiPatEndpoint"];

            // Create the HttpClient with default headers for PAT API Key, ideally for all VSA API calls
            HttpClient httpClient = _clientFactory.CreateClient("VSA_PAT_API");

            // Add base64 server secret and access token here
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                GenerateSecretKeyForUserAccessTokenRequest("VSA_ODATA_API"));

            // VSA PAT access token in the form data body
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("token", sessionToken)
            };
            // The content is encoded as application/x-www-form-urlencoded, e.g. token=abc for a
            // parameter of abc.
            FormUrlEncodedContent content = new FormUrlEncodedContent(formData);

            HttpResponseMessage response = await httpClient.PostAsync(endpoint, content);
            // Any non-success status returns 0; a success body lacking active or sessionId, or
            // holding values of the wrong JSON type, makes GetProperty or GetBoolean or GetInt32
            // throw.
            if (response.IsSuccessStatusCode)
            {
                // Using JsonDocument to parse the response
                Stream responseStream = await response.Content.ReadAsStreamAsync();
                await using (responseStream)
                {
                    using JsonDocument jsonDocument = await JsonDocument.ParseAsync(responseStream);

                    // if active, return sessionId
                    bool isSessionActive = jsonDocument.RootElement.GetProperty("active").GetBoolean();
                    // An inactive token is logged and mapped to 0, the same value used for an HTTP
                    // failure.
                    if (isSessionActive)
                    {
                        // Loading sessionId from the result
                        return jsonDocument.RootElement.GetProperty("sessionId").GetInt32();
                    }
                    else
                    {
                        _logger.LogError("VSA get session API call failed, token session is not active");
                        return 0;
                    }
                }
            }
            else
            {
                _logger.LogError("VSA get session API call failed, response code {StatusCode}", response.StatusCode);
                return 0;
            }
        }

        /// <summary>
        /// Exchanges a session token for a session id by sending it as a Bearer header in a GET to
        /// the configured session endpoint.
        /// </summary>
        private async Task<int> GetSessionIdFromVsaAuthService(string sessionToken)
        {
            // Call the VSA API to obtain the session Id using the session token
            string endpoint = _configuration["VsaApiSessionEndpoint"];
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            // The header is set on this request message, so the named client's defaults are left
            // untouched.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", sessionToken);

            HttpClient httpClient = _clientFactory.CreateClient("VSA_API");

            HttpResponseMessage response = await httpClient.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                // Using JsonDocument to parse the response
                Stream responseStream = await response.Content.ReadAsStreamAsync();
                await using (responseStream)
                {
                    using JsonDocument jsonDocument = await JsonDocument.ParseAsync(responseStream);

                    // Loading sessionId from the result
                    string sessionIdString = jsonDocument.RootElement.GetProperty("Result").GetString();
                    // The id arrives as a JSON string under Result, e.g. "Result": "42" gives 42;
                    // a missing property or a non-numeric string throws rather than returning 0.
                    return int.Parse(sessionIdString);
                }
            }
            else
            {
                _logger.LogError("VSA get session API call failed, response code {StatusCode}", response.StatusCode);
                return 0;
            }
        }

        /// <summary>
        /// Builds a Basic credential by Base64-encoding username:secret, e.g. user VSA_ODATA_API
        /// with secret abc encodes the text VSA_ODATA_API:abc; ASCII encoding turns any non-ASCII
        /// character into a question mark.
        /// </summary>
        private string GenerateSecretKeyForUserAccessTokenRequest(string username)
        {
            return Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(username + ":" + _configuration["VsaApiPatSecretKey"]));
        }
    }
}
