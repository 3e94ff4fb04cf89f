/*
 * Returns the current HTTP request's claims principal, read afresh from the injected
 * IHttpContextAccessor on each call.
 */
using System.Security.Claims;
using Pridavex.Vsa.Api.Odata.Common;
using Microsoft.AspNetCore.Http;

namespace Pridavex.Vsa.Api.Odata.Web.Authentication;

public class UserPrincipalResolverService : IUserPrincipalResolverService
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public UserPrincipalResolverService(
        IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public ClaimsPrincipal? GetUser()
    {
        // With no active HttpContext this throws NullReferenceException, because the ! does not
        // turn a missing context into a null result.
        return _httpContextAccessor.HttpContext!.User;
    }
}
