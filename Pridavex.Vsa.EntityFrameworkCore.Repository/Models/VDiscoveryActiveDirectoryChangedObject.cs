/*
 * Keyless EF Core row listing one changed Active Directory object per agent and partition. EF Core
 * never tracks keyless rows, so instances are only read from queries and never saved. Like the
 * other agent-scoped rows, it implements VsaFilterContext.IAgentIdContext.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryChangedObject: Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext.IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        [StringLength(26)]
        public string PartitionId { get; set; }
        /// <summary>
        /// Required makes CanonicalName non-nullable in the model, and DataAnnotations validation
        /// rejects null, empty or whitespace values.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string CanonicalName { get; set; }
        public int ObjectType { get; set; }
        [StringLength(100)]
        public string User { get; set; }
        [StringLength(35)]
        public string Staff { get; set; }
        [StringLength(100)]
        public string Organization { get; set; }
        [StringLength(2000)]
        public string Description { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? LoggingDateTime { get; set; }
        public int? ActionTypeId { get; set; }
        [StringLength(7)]
        public string ActionName { get; set; }
        /// <summary>
        /// Required plus StringLength(1) means validation accepts exactly one character. The same
        /// holds for IsDeleted and IsUpdated.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string IsCreated { get; set; }
        [Required]
        [StringLength(1)]
        public string IsDeleted { get; set; }
        [Required]
        [StringLength(1)]
        public string IsUpdated { get; set; }
        [StringLength(3000)]
        public string Message { get; set; }

    }
}
