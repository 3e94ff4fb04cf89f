/*
 * Links an agent to a monitor event set, giving the set's id and an optional name.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorEventSetAgentAssignment : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        [StringLength(200)]
        public string EventSetName { get; set; }
        
        /// <summary>
        /// A non-nullable int, so every row names a set even when EventSetName is null.
        /// </summary>
        public int EventSetId { get; set; }
    }
}
