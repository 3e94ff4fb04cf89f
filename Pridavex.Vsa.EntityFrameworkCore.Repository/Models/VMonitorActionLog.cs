/*
 * Holds one monitor action log row for an agent: the monitor type as an id and a name, an optional
 * monitor set, the event time as agent time and as UTC, the action message and an SNMP device
 * name.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorActionLog : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        public int MonitorActionLogId { get; set; }
        
        public byte MonitorTypeId { get; set; }
        
        [Required]
        [StringLength(50)]
        public string MonitorTypeName { get; set; }
        
        [StringLength(100)]
        public string MonitorSetName { get; set; }
        
        /// <summary>
        /// MonitorSetId is nullable and MonitorSetName is not Required, so an action can have no
        /// monitor set.
        /// </summary>
        public int? MonitorSetId { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? EventAgentTime { get; set; }
        
        /// <summary>
        /// Both event times are nullable, so either one may be missing on a row.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime? EventUtcTime { get; set; }
        
        [StringLength(4000)]
        public string MonitorActionMessage { get; set; }
        
        /// <summary>
        /// Required, so validation rejects a null or empty device name on every row.
        /// </summary>
        [Required]
        [StringLength(500)]
        public string SnmpDeviceName { get; set; }
    }
}
