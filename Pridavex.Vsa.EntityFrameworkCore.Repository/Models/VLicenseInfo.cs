/*
 * Holds one software license row for an agent: the machine and group names, publisher, product,
 * license code, key, version, installation date and operating system. Besides the plain AgentId,
 * it carries a navigation to VAgent joined on that same AgentId, so queries can reach the agent
 * row through Agent.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VLicenseInfo : IAgentIdContext
    {
        public long LicenseInfoId { get; set; }
        
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(80)]
        public string MachineName { get; set; }
        
        /// <summary>
        /// GroupName is the only required text field in this type.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string GroupName { get; set; }
        
        [StringLength(100)]
        public string Publisher { get; set; }
        
        [StringLength(100)]
        public string ProductName { get; set; }
        
        [StringLength(100)]
        public string LicenseCode { get; set; }
        
        [StringLength(100)]
        public string ProductKey { get; set; }
        
        [StringLength(100)]
        public string LicenseVersion { get; set; }
        
        /// <summary>
        /// InstallationDate is free text of up to 100 characters, not a DateTime, so sorting or
        /// comparing on it is textual.
        /// </summary>
        [StringLength(100)]
        public string InstallationDate { get; set; }
        
        [StringLength(8)]
        public string OperatingSystem { get; set; }
        
        [StringLength(150)]
        public string OperatingSystemVersion { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        /// <summary>
        /// nameof(IAgentIdContext.AgentId) evaluates to the string AgentId, which names this
        /// class's own AgentId property as the foreign key. IgnoreDataMember keeps Agent out of
        /// serializers that honor that attribute.
        /// </summary>
        [ForeignKey(nameof(Models.VsaFilterContext.IAgentIdContext.AgentId))]
        [IgnoreDataMember]
        public VAgent Agent { get; set; }
    }
}
