/*
 * Keyless EF Core row holding cloud backup group names and asset type flags for one agent, read
 * without change tracking.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VCloudBackupAgentAssetType : IAgentIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(255)]
    public string? AcronisGroup { get; set; }

    [StringLength(100)]
    public string? CustomerGroup { get; set; }

    public int IsServer { get; set; }

    /// <summary>
    /// Column keeps the database name IsVM for the property IsVm. All three Is* flags are
    /// non-nullable ints, so a null column fails materialization.
    /// </summary>
    [Column("IsVM")]
    public int IsVm { get; set; }

    public int IsWorkstation { get; set; }
}
