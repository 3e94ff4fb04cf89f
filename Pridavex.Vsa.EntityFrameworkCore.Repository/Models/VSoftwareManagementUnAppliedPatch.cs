/*
 * Maps one keyless row for each unapplied patch on an agent, with its approval, failure and
 * in-progress state. The class implements VsaFilterContext.IAgentIdContext.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementUnAppliedPatch : VsaFilterContext.IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(100)]
    public string? PatchIdentifier { get; set; }

    [StringLength(4000)]
    public string? PatchName { get; set; }

    [StringLength(500)]
    public string? VendorName { get; set; }

    [StringLength(50)]
    public string? InstallStatus { get; set; }

    [StringLength(14)]
    public string? PatchApprovalStatus { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? PatchApprovalStatusChangeDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? FailedInstallDateTime { get; set; }

    [StringLength(4000)]
    public string? FailureMessage { get; set; }

    /// <summary>
    /// Nullable, so a missing value stays distinct from false instead of being read as not in
    /// progress.
    /// </summary>
    public bool? IsPatchInstallInProgress { get; set; }

    [StringLength(50)]
    public string? Impact { get; set; }

    [StringLength(8000)]
    public string? CveCode { get; set; }

    [Column(TypeName = "date")]
    public DateTime? ReleaseDate { get; set; }

    /// <summary>
    /// Required; the null! initializer only silences the compiler, and EF Core sets the value from
    /// each row it reads.
    /// </summary>
    [StringLength(100)]
    [Required]
    public string ProcessedBy { get; set; } = null!;
}
