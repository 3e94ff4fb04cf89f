/*
 * Holds one process monitoring entry for an agent: the monitor set, the process name and
 * description, the UTC log time and the status as text. It has the same shape as
 * VMonitorServiceLog, with process fields in place of service fields.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorProcessLog : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        public int MonitorProcessLogId { get; set; }
        
        public int MonitorSetId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string MonitorSetName { get; set; }
        
        [Required]
        [StringLength(100)]
        public string ProcessName { get; set; }
        
        [StringLength(1000)]
        public string ProcessDescription { get; set; }
        
        /// <summary>
        /// Non-nullable, so every entry must carry a UTC log time.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime LogUtcTime { get; set; }
        
        /// <summary>
        /// The status is required text of up to 50 characters, with no numeric id alongside it.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string MonitorProcessStatus { get; set; }
    }
}
