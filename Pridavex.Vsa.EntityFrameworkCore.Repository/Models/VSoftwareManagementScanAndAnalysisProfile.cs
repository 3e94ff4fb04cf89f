/*
 * Maps one keyless scan-and-analysis profile row. Its impact settings, schedule parts and reboot
 * options each sit in their own column. EF Core can query these rows, but with no key it never
 * tracks or saves them.
 */
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementScanAndAnalysisProfile
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// Required and non-nullable. The null! initializer only silences the compiler, and EF Core
    /// sets the value when it reads a row.
    /// </summary>
    [StringLength(200)]
    [Required]
    public string ProfileName { get; set; } = null!;

    [StringLength(3000)]
    public string? PatchStrategy { get; set; }

    [StringLength(3000)]
    public string? CriticalPatchImpact { get; set; }

    [StringLength(3000)]
    public string? CriticalOlderThan30DaysImpact { get; set; }

    [StringLength(3000)]
    public string? RecommendedImpact { get; set; }

    [StringLength(3000)]
    public string? VirusRemovalApprovalImpact { get; set; }

    [StringLength(32)]
    public string? ScheduleMonthCardinal { get; set; }

    [StringLength(3000)]
    public string? ScheduleMonthDayOfWeek { get; set; }

    public int? ScheduleOnMonthDay { get; set; }

    [StringLength(32)]
    public string? ScheduleRunTime { get; set; }

    [StringLength(3000)]
    public string? ScheduleOn { get; set; }

    [StringLength(3000)]
    public string? ScheduleAt { get; set; }

    [StringLength(100)]
    public string? ScheduleDays { get; set; }

    [StringLength(3000)]
    public string? ScheduleTimeFrame { get; set; }

    [StringLength(3000)]
    public string? RebootOption { get; set; }

    [StringLength(3000)]
    public string? OsUpdateSelection { get; set; }

    /// <summary>
    /// A non-nullable DateTime, so a null in this column makes reading the row fail. The same holds
    /// for ModificationDate.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime CreationDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime ModificationDate { get; set; }
}
