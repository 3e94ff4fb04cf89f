using System.Security.Claims;
using Pridavex.Vsa.Api.Odata.Common;
using Microsoft.AspNetCore.Http;

namespace Pridavex.Vsa.Api.Odata.Web.Authentication;

public class UserPrincipalResolverService : IUserPrincipalResolverService
{
    private readonly IHttpContextAccessor _context;

    public UserPrincipalResolverService(
        IHttpContextAccessor context)
    {
        _context = context;
    }

    public ClaimsPrincipal? GetUser()
    {
        return _context.HttpContext!.User;
    }
}
