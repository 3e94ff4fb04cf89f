/*
 * Contract for obtaining a ClaimsPrincipal, the type these claim extensions read.
 */
using System.Security.Claims;

namespace Pridavex.Vsa.Api.Odata.Common
{
    public interface IUserPrincipalResolverService
    {
        ClaimsPrincipal GetUser();
    }
}
