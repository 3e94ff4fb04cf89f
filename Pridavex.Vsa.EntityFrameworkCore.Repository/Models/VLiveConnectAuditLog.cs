/*
 * Holds one audit log row for an agent: the IP address, the log text, the entry type id, the
 * timestamp and the login name.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VLiveConnectAuditLog : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        [Required]
        [StringLength(50)]
        public string IpAddress { get; set; }
        
        /// <summary>
        /// Required but with no StringLength, so the model sets no maximum length for the log text.
        /// </summary>
        [Required]
        public string LogEntry { get; set; }
        
        public int EntryTypeId { get; set; }
        
        /// <summary>
        /// A non-nullable DateTime, so every row must carry a timestamp; a database null cannot be
        /// read into it.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime EntryTimeStamp { get; set; }
        
        [Required]
        [StringLength(100)]
        public string LoginName { get; set; }
    }
}
