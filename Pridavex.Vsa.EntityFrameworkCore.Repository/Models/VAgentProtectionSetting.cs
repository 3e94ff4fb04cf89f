/*
 * Describes one keyless row of per-agent protection settings read through EF Core, so rows are
 * never change-tracked or saved back through SaveChanges. Column names follow the property names
 * except for AgentId, and string caps come from StringLength.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAgentProtectionSetting : IAgentIdContext
{
    /// <summary>
    /// Maps to the column spelled AgentID, so renaming the property does not break the mapping.
    /// </summary>
    [Column("AgentID")]
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// Required makes EF Core treat the column as non-null even though the C# type is nullable, and
    /// with no StringLength it maps to an unbounded string column.
    /// </summary>
    [Required]
    public string? BlockedAppsList { get; set; }

    [Required]
    public string? ProtectedFilesList { get; set; }

    [Required]
    [StringLength(50)]
    public string? IsNetProtectEnabled { get; set; }

    public int IsNotifyUserNetworkAccessForAppBlocked { get; set; }

    [Required]
    [StringLength(2000)]
    public string? ApprovedNetProtectedList { get; set; }

    [Required]
    [StringLength(2000)]
    public string? BlockedNetProtectedList { get; set; }

    [Required]
    [StringLength(8)]
    public string? NetProtectUserActionOnUnlistedApp { get; set; }
}
