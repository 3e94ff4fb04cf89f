/*
 * Holds one performance counter sample for an agent: the monitor set, the counter's object, name
 * and instance, the numeric value, and the UTC time it was logged.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorCounterLog : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        public int MonitorCounterLogId { get; set; }
        
        public int MonitorSetId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string MonitorSetName { get; set; }
        
        /// <summary>
        /// CounterObject, CounterName and CounterInstance are each required and limited to 255
        /// characters.
        /// </summary>
        [Required]
        [StringLength(255)]
        public string CounterObject { get; set; }
        
        [Required]
        [StringLength(255)]
        public string CounterName { get; set; }
        
        [Required]
        [StringLength(255)]
        public string CounterInstance { get; set; }
        
        /// <summary>
        /// A double, so readings keep about 15 to 17 significant digits, and fractional values are
        /// allowed.
        /// </summary>
        public double CounterValue { get; set; }
        
        /// <summary>
        /// Non-nullable, so every sample must carry a UTC log time.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime LogUtcTime { get; set; }
    }
}
