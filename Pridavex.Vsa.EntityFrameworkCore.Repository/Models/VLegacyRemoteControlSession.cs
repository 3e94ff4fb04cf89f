/*
 * Holds one remote control session row for an agent: the package type, the status of the last
 * package install script, the start and end times, the reason note and the administrator name.
 * Both times are nullable, so a session may be read with either one missing.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VLegacyRemoteControlSession : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        /// <summary>
        /// RemoteControlPackageType is the only required field in this type.
        /// </summary>
        [Required]
        [StringLength(46)]
        public string RemoteControlPackageType { get; set; }
        
        [StringLength(1000)]
        public string LastInstallPackageScriptRunStatus { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? StartTime { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? EndTime { get; set; }
        
        /// <summary>
        /// The duration is text of up to 30 characters, not a TimeSpan. Any arithmetic on it needs
        /// parsing, or can use StartTime and EndTime instead.
        /// </summary>
        [StringLength(30)]
        public string DurationTime { get; set; }
        
        [StringLength(2000)]
        public string SessionReasonNote { get; set; }
        
        [StringLength(100)]
        public string SessionAdministratorName { get; set; }
    }
}
