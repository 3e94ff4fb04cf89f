/*
 * Assigns an override profile to an agent by profile name, with an order number. EF Core reads
 * each assignment as a keyless row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementOverrideProfileAgentAssignment : IAgentIdContext {
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string AgentId { get; set; }
    [Required]
    [StringLength(200)]
    public string OverrideProfileName { get; set; }
    /// <summary>
    /// OverrideOrder is a non-nullable int, and this type applies no ordering by it.
    /// </summary>
    public int OverrideOrder { get; set; }
}
