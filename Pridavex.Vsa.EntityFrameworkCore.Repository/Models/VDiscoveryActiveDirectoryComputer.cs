/*
 * Keyless, read-only EF Core row for a discovered Active Directory computer, scoped by AgentId and
 * PartitionId through VsaFilterContext.IAgentIdContext.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryComputer: Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext.IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        [StringLength(26)]
        public string PartitionId { get; set; }
        [StringLength(200)]
        public string CanonicalName { get; set; }
        [StringLength(100)]
        public string DnsName { get; set; }
        [StringLength(500)]
        public string Description { get; set; }
        [StringLength(302)]
        public string OsNameVersionServicePack { get; set; }
        /// <summary>
        /// Both dates use the SQL Server datetime type and are nullable, so a missing date loads as
        /// null. Datetime keeps less precision than datetime2, so sub-millisecond detail is
        /// rounded.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime? CreationDate { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? LastModificationDate { get; set; }
        [StringLength(50)]
        public string ManagedBy { get; set; }

    }
}
