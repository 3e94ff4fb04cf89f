/*
 * Keyless EF Core row for one audit log message in a partition, not tied to an agent.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryServiceAuditLog
    {
        [StringLength(26)]
        public string PartitionId { get; set; }
        [Required]
        [StringLength(100)]
        public string AdminName { get; set; }
        /// <summary>
        /// Required with no StringLength, so the model sets no maximum length for Message.
        /// </summary>
        [Required]
        public string Message { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? CreationDate { get; set; }
        [Required]
        [StringLength(32)]
        public string MessageDomainReference { get; set; }
        [Required]
        [StringLength(32)]
        public string MessageDomainItemReference { get; set; }
        /// <summary>
        /// Non-nullable Guid, unlike most fields here. The type stays keyless, so EF Core never
        /// uses it as a key.
        /// </summary>
        public System.Guid LogId { get; set; }

    }
}
