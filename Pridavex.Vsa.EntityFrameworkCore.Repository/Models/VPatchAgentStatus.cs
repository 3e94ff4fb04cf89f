/*
 * Represents one agent's patch state as a keyless EF Core row that is only queried, never tracked
 * or saved. It combines check-in and reboot times, counts from the latest patch scan, a test
 * status, scan and automatic-update dates, display labels for their recurrence, excluded time
 * range, end and offline handling, and the Wua self-update flag with its description, an online
 * indicator and the partition.
 */
using System;
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VPatchAgentStatus: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime LastCheckinTime { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastRebootTime { get; set; }

    public int TotalPatchesReportedByScan { get; set; }

    public int InstalledPatchesReportedByScan { get; set; }

    public int MissingPatchesApproved { get; set; }

    public int MissingPatchesDenied { get; set; }

    public int MissingPatchesManualInstalled { get; set; }

    public int PatchesPendingInstall { get; set; }

    public int NotInstalledUserNotReady { get; set; }

    public int PatchFailedToInstall { get; set; }

    public int PatchesRequireRebootPending { get; set; }

    public int IsInitialUpdateRunning { get; set; }

    public int? TestStatus { get; set; }

    [Required]
    [StringLength(89)]
    public string TestStatusDescription { get; set; } = null!;

    public short LastPatchScanType { get; set; }

    [Required]
    [StringLength(12)]
    public string LastPatchScanTypeDescription { get; set; } = null!;

    [Required]
    [StringLength(20)]
    public string PatchScanStatusDescription { get; set; } = null!;

    /// <summary>
    /// The [Column] attribute maps this property to the column nonSupportedOS, so renaming the
    /// property leaves the mapped column unchanged; the attribute has to follow any change to the
    /// column name.
    /// </summary>
    [Required]
    [Column("nonSupportedOS")]
    [StringLength(300)]
    public string NonSupportedOs { get; set; } = null!;

    /// <summary>
    /// Scan and automatic-update dates are nullable while LastCheckinTime is not; a NULL in
    /// LastCheckinTime's column would make the query throw when the row is read.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? LastPatchScanDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? NextPatchScanDate { get; set; }

    /// <summary>
    /// StringLength 8000 sets the model's maximum length for these label strings; [Required] makes
    /// them non-nullable, and = null! only quiets the compiler until EF Core fills them.
    /// </summary>
    [Required]
    [StringLength(8000)]
    public string PatchScanRecurrenceLabel { get; set; } = null!;

    [Required]
    [StringLength(8000)]
    public string PatchScanRecurrenceDetailsLabel { get; set; } = null!;

    [Required]
    [StringLength(8000)]
    public string PatchScanExcludeTimeRangeLabel { get; set; } = null!;

    [Required]
    [StringLength(8000)]
    public string PatchScanRecurrenceEndLabel { get; set; } = null!;

    [Required]
    [StringLength(3000)]
    public string PatchScanOfflineLabel { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? LastPatchAutomaticUpdateDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? NextPatchAutomaticUpdateDate { get; set; }

    [Required]
    [StringLength(8000)]
    public string PatchAutoUpdateRecurrenceLabel { get; set; } = null!;

    [Required]
    [StringLength(8000)]
    public string PatchAutoUpdateRecurrenceDetailsLabel { get; set; } = null!;

    [Required]
    [StringLength(8000)]
    public string PatchAutoUpdateExcludeTimeRange { get; set; } = null!;

    [Required]
    [StringLength(8000)]
    public string PatchAutoUpdateRecurrenceEndLabel { get; set; } = null!;

    [Required]
    [StringLength(3000)]
    public string PatchAutoUpdateOfflineLabel { get; set; } = null!;

    /// <summary>
    /// Typed as byte, unlike the int flags above; changing the CLR type changes which store type EF
    /// Core expects when reading the column.
    /// </summary>
    public byte IsWuaSelfUpdateRequired { get; set; }

    [Required]
    [StringLength(12)]
    public string WuaSelfUpdateRequiredDescription { get; set; } = null!;

    /// <summary>
    /// Online and TestStatus are nullable ints, so NULL values map to null instead of failing
    /// materialization.
    /// </summary>
    public int? Online { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }
}
