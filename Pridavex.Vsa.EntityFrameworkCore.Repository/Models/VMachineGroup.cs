/*
 * Holds one machine group row: the organization record id, organization id and name, partition,
 * group id, reversed group id and agent deploy URL. It implements IOrgIdContext rather than
 * IAgentIdContext, so it is tied to an organization rather than to an agent.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMachineGroup : IOrgIdContext
    {
        /// <summary>
        /// OrgRecordId is optional and at most 26 characters, while OrganizationId below is
        /// required text of up to 100 characters.
        /// </summary>
        [StringLength(26)]
        public string OrgRecordId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string OrganizationId { get; set; }
        
        [StringLength(60)]
        public string OrganizationName { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string GroupId { get; set; }
        
        /// <summary>
        /// ReverseGroupId is required and has the same 100-character limit as GroupId.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string ReverseGroupId { get; set; }
        
        [StringLength(337)]
        public string AgentDeployUrl { get; set; }
    }
}
