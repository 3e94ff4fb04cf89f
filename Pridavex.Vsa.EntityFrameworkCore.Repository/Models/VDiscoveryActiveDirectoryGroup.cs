/*
 * Keyless, read-only EF Core row describing one Active Directory group in a partition. It has no
 * AgentId and is not agent-scoped.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryGroup
    {
        [StringLength(26)]
        public string PartitionId { get; set; }
        [StringLength(200)]
        public string GroupName { get; set; }
        [StringLength(100)]
        public string GroupType { get; set; }
        [StringLength(500)]
        public string Description { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? CreationDate { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? LastModificationDate { get; set; }
        /// <summary>
        /// Nullable count, so null means no figure is present, and callers must tell that apart
        /// from zero members.
        /// </summary>
        public int? MembershipCount { get; set; }

    }
}
