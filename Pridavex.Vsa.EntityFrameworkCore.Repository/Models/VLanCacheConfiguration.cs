/*
 * Holds one row of LAN cache settings for an agent: the cache name, the administrator account, the
 * UNC and local paths, the drive, the creation time, and the pending and credential test statuses.
 * Each status is stored twice, as a numeric id and as short text.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    /// <summary>
    /// Keyless, so EF Core can read these rows in queries but does not track them, and SaveChanges
    /// cannot insert, update or delete them.
    /// </summary>
    [Keyless]
    public class VLanCacheConfiguration : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        [Required]
        [StringLength(200)]
        public string LanCacheName { get; set; }
        
        [Required]
        [StringLength(64)]
        public string AdministratorDomain { get; set; }
        
        [Required]
        [StringLength(20)]
        public string AdministratorName { get; set; }
        
        public short AdministratorTypeId { get; set; }
        
        [StringLength(26)]
        public string AdministratorType { get; set; }
        
        [StringLength(260)]
        public string LanCacheUncPath { get; set; }
        
        /// <summary>
        /// StringLength(1) together with Required allows exactly one character, because Required
        /// also rejects an empty string.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string LanCacheDrive { get; set; }
        
        [StringLength(260)]
        public string LanCacheLocalPath { get; set; }
        
        /// <summary>
        /// PendingStatusId is a byte, so its range is 0 to 255. CredentialTestStatusId below is a
        /// short, so its range is -32768 to 32767.
        /// </summary>
        public byte PendingStatusId { get; set; }
        
        [StringLength(20)]
        public string PendingStatus { get; set; }
        
        /// <summary>
        /// Nullable, so a row with no creation time is read as null instead of failing.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime? LanCacheCreationDateTime { get; set; }
        
        public short CredentialTestStatusId { get; set; }
        
        [StringLength(8)]
        public string CredentialTestStatus { get; set; }
    }
}
