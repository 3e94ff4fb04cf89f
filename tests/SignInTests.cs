/*
 * Checks that each way in resolves to session 602 and returns only that session's agents: a
 * sessionId cookie, a sessionToken cookie, a Bearer token, or a Basic PAT. Missing, malformed or
 * unknown credentials must answer 401.
 */
using System.Net;
using System.Net.Http.Headers;
using Xunit;

namespace Backend.Tests;

[Collection("service")]
public class SignInTests(ServiceFixture service)
{
    [Theory]
    [InlineData("sessionId=602", null, null)]
    [InlineData("sessionToken=tok-602", null, null)]
    [InlineData(null, "Bearer", "tok-602")]
    [InlineData(null, "Basic", "pat-602")]
    public async Task EachWayInSignsInAsTheSessionAndAnswersItsRows(string? cookie, string? scheme, string? token)
    {
        // An Authorization header is built only when the case gives a scheme, so the cookie cases
        // send none.
        var (status, body) = await service.Get("/odata/v1/Agents?$select=AgentId", cookie,
            scheme == null ? null : new AuthenticationHeaderValue(scheme, token));

        Assert.Equal(HttpStatusCode.OK, status);
        // Session 602 sees group alpha of partition 1 only.
        Assert.Contains("\"1001\"", body);
        Assert.Contains("\"1003\"", body);
        // Leaving 1002 out shows that the session's scope was applied, not merely that sign-in
        // succeeded.
        Assert.DoesNotContain("\"1002\"", body);
    }

    [Fact]
    public async Task MissingOrUnknownCredentialsAreRefused()
    {
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Get("/odata/v1/Agents")).Status);
        // A session id that is not numeric is refused just like the unknown numeric one on the
        // next line.
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Get("/odata/v1/Agents", "sessionId=abc")).Status);
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Get("/odata/v1/Agents", "sessionId=999")).Status);
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Get("/odata/v1/Agents", null, new AuthenticationHeaderValue("Bearer", "tok-unknown"))).Status);
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Get("/odata/v1/Agents", null, new AuthenticationHeaderValue("Basic", "pat-old"))).Status);
    }
}
