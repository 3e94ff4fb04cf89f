/*
 * Extension methods that read the session and partition identifiers from a principal's claims.
 */
using System;
using System.Security.Claims;

namespace Pridavex.Vsa.Api.Odata.Common
{
    public static class ClaimsPrincipalExtensions
    {
        /// <summary>
        /// Throws if the claim is missing or its value isn't an integer.
        /// </summary>
        public static int GetUserVsaAppSessionId(this ClaimsPrincipal principal) => Convert.ToInt32(principal.FindFirst(VsaAuthClaimType.SessionId)!.Value);
        public static string GetVsaUserPartitionId(this ClaimsPrincipal principal) => principal.FindFirst(VsaAuthClaimType.PartitionId)!.Value;
    }
}
