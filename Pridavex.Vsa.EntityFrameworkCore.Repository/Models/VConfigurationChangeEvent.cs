/*
 * Read-only EF Core keyless row for a configuration change event. It implements
 * VsaFilterContext.IAgentIdContext so agent-scoped filtering code can take it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VConfigurationChangeEvent: Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext.IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        [StringLength(26)]
        public string PartitionId { get; set; }
        public int EventId { get; set; }
        /// <summary>
        /// Nullable datetime column, so a row without a timestamp loads as null rather than a
        /// default date.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime? ChangeEventDateTime { get; set; }
        [StringLength(1000)]
        public string ChangeDescription { get; set; }

    }
}
