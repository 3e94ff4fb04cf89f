/*
 * Keyless EF Core row of object counts for one domain within a partition, with no AgentId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryDomainSummary
    {
        [StringLength(26)]
        public string PartitionId { get; set; }
        [StringLength(200)]
        public string DomainName { get; set; }
        /// <summary>
        /// The counts are nullable ints, so a domain with no figure loads as null rather than zero.
        /// </summary>
        public int? Computers { get; set; }
        public int? Users { get; set; }
        public int? Contracts { get; set; }
        public int? OrgUnits { get; set; }
        public int? Groups { get; set; }

    }
}
