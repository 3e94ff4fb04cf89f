/*
 * Keyless, read-only EF Core row detailing an Active Directory service entry per agent and
 * partition, agent-scoped through VsaFilterContext.IAgentIdContext.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryServicesDetail: Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext.IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        [StringLength(26)]
        public string PartitionId { get; set; }
        [StringLength(256)]
        public string DnsDomainName { get; set; }
        [StringLength(200)]
        public string CanonicalName { get; set; }
        [Required]
        [StringLength(200)]
        public string DistinguishedName { get; set; }
        [StringLength(100)]
        public string DnsHostName { get; set; }
        /// <summary>
        /// Site is Required with a one-character cap, so validation accepts exactly one character.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string Site { get; set; }
        [StringLength(500)]
        public string Description { get; set; }
        /// <summary>
        /// PrimaryGroup must be non-blank and at most 16 characters under validation, so a
        /// 17-character value fails StringLength.
        /// </summary>
        [Required]
        [StringLength(16)]
        public string PrimaryGroup { get; set; }

    }
}
