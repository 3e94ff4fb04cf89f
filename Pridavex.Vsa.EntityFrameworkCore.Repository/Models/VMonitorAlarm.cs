/*
 * Holds one monitor alarm row for an agent: its type, name, subject, message, email body, state
 * and ticket id. The state is kept both as required text and as an optional short id. The event
 * time is kept in UTC and, optionally, as agent time.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorAlarm : IAgentIdContext
    {
        public int MonitorAlarmId { get; set; }
        
        /// <summary>
        /// Unlike the other agent rows here, AgentId is Required, so a null or empty agent id fails
        /// validation.
        /// </summary>
        [Required]
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        /// <summary>
        /// A nullable short here, while VMonitorSetAlarm stores a field with the same name as
        /// required text.
        /// </summary>
        public short? IsThresholdOrTrendingAlarm { get; set; }
        
        public int MonitorTypeId { get; set; }
        
        [Required]
        [StringLength(50)]
        public string MonitorTypeName { get; set; }
        
        [StringLength(256)]
        public string AlarmName { get; set; }
        
        [StringLength(500)]
        public string AlarmSubject { get; set; }
        
        [StringLength(3000)]
        public string AlarmMessage { get; set; }
        
        [StringLength(1000)]
        public string AlarmEmailBody { get; set; }
        
        [Required]
        [StringLength(50)]
        public string AlarmState { get; set; }
        
        /// <summary>
        /// AlarmStateId is nullable even though AlarmState is required, so the text can be present
        /// without an id.
        /// </summary>
        public short? AlarmStateId { get; set; }
        
        /// <summary>
        /// EventUtcTime is required; EventAgentTime below may be null.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime EventUtcTime { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? EventAgentTime { get; set; }
        
        [StringLength(30)]
        public string TicketId { get; set; }
    }
}
