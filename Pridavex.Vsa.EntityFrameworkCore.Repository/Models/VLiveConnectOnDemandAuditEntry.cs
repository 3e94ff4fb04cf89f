/*
 * Holds one audit entry recording an action taken with a temporary agent id, an access code,
 * customer notes, email and name, and the admin who acted. Each entry has a Guid EntryId, but the
 * type is mapped as keyless, so EF Core does not treat that id as a key. It implements neither
 * IAgentIdContext nor IOrgIdContext, and its agent reference is TempAgentId rather than AgentId.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VLiveConnectOnDemandAuditEntry
    {
        public System.Guid EntryId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        [StringLength(26)]
        public string TempAgentId { get; set; }
        
        /// <summary>
        /// TransactionId is optional, while EntryId and CreationDateTime are non-nullable and
        /// always present.
        /// </summary>
        public System.Guid? TransactionId { get; set; }
        
        [StringLength(12)]
        public string AccessCode { get; set; }
        
        [StringLength(2048)]
        public string NotesForCustomer { get; set; }
        
        [StringLength(254)]
        public string CustomerEmail { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime CreationDateTime { get; set; }
        
        [StringLength(50)]
        public string AuditAction { get; set; }
        
        [StringLength(512)]
        public string ActionInfo { get; set; }
        
        [StringLength(256)]
        public string CustomerName { get; set; }
        
        /// <summary>
        /// AdminName is the only required text field in this type.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string AdminName { get; set; }
    }
}
