/*
 * Links an agent to a monitor set, giving the set's id and name.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorSetAgentAssignment : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        /// <summary>
        /// Unlike VMonitorEventSetAgentAssignment, both the set id and the set name must be present
        /// here, because the name is Required.
        /// </summary>
        public int MonitorSetId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string MonitorSetName { get; set; }
    }
}
