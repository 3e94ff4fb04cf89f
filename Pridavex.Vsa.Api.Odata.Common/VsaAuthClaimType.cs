/*
 * Claim type keys; the principal extensions look up SessionId and PartitionId by them.
 */
namespace Pridavex.Vsa.Api.Odata.Common
{
    public static class VsaAuthClaimType
    {
        public const string RoleId = "RoleId";
        public const string ScopeId = "ScopeId";
        public const string PartitionId = "PartitionId";
        public const string SessionId = "SessionId";
    }
}
