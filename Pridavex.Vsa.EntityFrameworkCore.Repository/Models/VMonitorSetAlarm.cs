/*
 * Holds one monitor set alarm row for an agent: the threshold or trending kind, the state as text
 * and as an id, the message, subject, email, ticket id, event value, category, monitor set,
 * property name and event times.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorSetAlarm : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        public int MonitorSetAlarmId { get; set; }
        
        /// <summary>
        /// Required text of up to 50 characters here, whereas VMonitorAlarm stores the same-named
        /// field as a nullable short.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string IsThresholdOrTrendingAlarm { get; set; }
        
        [Required]
        [StringLength(50)]
        public string AlarmState { get; set; }
        
        /// <summary>
        /// Non-nullable here, while VMonitorAlarm allows a null AlarmStateId.
        /// </summary>
        public short AlarmStateId { get; set; }
        
        [StringLength(3000)]
        public string AlarmMessage { get; set; }
        
        [StringLength(500)]
        public string AlarmSubject { get; set; }
        
        [StringLength(1000)]
        public string AlarmEmail { get; set; }
        
        [StringLength(30)]
        public string TicketId { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime EventUtcTime { get; set; }
        
        /// <summary>
        /// Nullable, so an alarm can have no recorded value.
        /// </summary>
        public double? EventValue { get; set; }
        
        [Required]
        [StringLength(50)]
        public string AlarmCategory { get; set; }
        
        /// <summary>
        /// Both MonitorSetId and MonitorSetName are optional, so an alarm may have no monitor set.
        /// </summary>
        public int? MonitorSetId { get; set; }
        
        [StringLength(100)]
        public string MonitorSetName { get; set; }
        
        [StringLength(255)]
        public string PropertyName { get; set; }
        
        /// <summary>
        /// EventUtcTime above is required, while the agent-side time may be null.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime? EventAgentTime { get; set; }
    }
}
