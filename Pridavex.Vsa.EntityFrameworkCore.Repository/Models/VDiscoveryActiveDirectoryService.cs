/*
 * Keyless, read-only EF Core row for an Active Directory service entry per agent and partition,
 * agent-scoped through VsaFilterContext.IAgentIdContext.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryService: Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext.IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        [StringLength(26)]
        public string PartitionId { get; set; }
        [StringLength(256)]
        public string DnsDomainName { get; set; }
        /// <summary>
        /// Required one-character strings, so validation accepts exactly one character.
        /// AgentDeployed follows the same rule.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string IsDuplicateExists { get; set; }
        [StringLength(201)]
        public string DuplicateMachineName { get; set; }
        [Required]
        [StringLength(1)]
        public string AgentDeployed { get; set; }
        [StringLength(100)]
        public string InstallPackage { get; set; }
        /// <summary>
        /// PortalCandidate is also capped at one character but is not Required, so a null or empty
        /// value passes validation.
        /// </summary>
        [StringLength(1)]
        public string PortalCandidate { get; set; }
        [StringLength(200)]
        public string CanonicalName { get; set; }

    }
}
