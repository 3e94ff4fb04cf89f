/*
 * Links an agent to an SNMP set, giving the set's id and name.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorSnmpSetAgentAssignment : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        /// <summary>
        /// Both the set id and the set name must be present, because SnmpSetId is non-nullable and
        /// SnmpSetName is Required.
        /// </summary>
        public int SnmpSetId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string SnmpSetName { get; set; }
    }
}
