/*
 * Holds one SNMP monitoring entry for an agent: the SNMP set, the MIB object name, description and
 * instance, the UTC event time, the object value, and the device name, IP address, MAC address and
 * info.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorSnmpLog : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        /// <summary>
        /// Nullable, unlike the log ids in the other monitor log types.
        /// </summary>
        public int? MonitorSnmpLogId { get; set; }
        
        public int SnmpSetId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string SnmpSetName { get; set; }
        
        [Required]
        [StringLength(250)]
        public string MibObjectName { get; set; }
        
        /// <summary>
        /// MibObjectDescription allows up to 3502 characters; longer text fails validation.
        /// </summary>
        [StringLength(3502)]
        public string MibObjectDescription { get; set; }
        
        [StringLength(50)]
        public string MibInstance { get; set; }
        
        /// <summary>
        /// Non-nullable, so every entry must carry a UTC event time.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime EventUtcDateTime { get; set; }
        
        /// <summary>
        /// ObjectValue is text of up to 30 characters, so numeric readings need parsing before any
        /// arithmetic.
        /// </summary>
        [StringLength(30)]
        public string ObjectValue { get; set; }
        
        [StringLength(50)]
        public string SnpDeviceName { get; set; }
        
        [StringLength(50)]
        public string DeviceIpAddress { get; set; }
        
        /// <summary>
        /// DeviceMacAddress and DeviceInfo are required, while the device name and IP address above
        /// are optional.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string DeviceMacAddress { get; set; }
        
        [Required]
        [StringLength(500)]
        public string DeviceInfo { get; set; }
    }
}
