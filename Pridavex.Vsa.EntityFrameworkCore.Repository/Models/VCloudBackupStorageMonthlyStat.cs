/*
 * Keyless EF Core row of monthly cloud backup storage use per customer group, read without change
 * tracking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VCloudBackupStorageMonthlyStat
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(274)]
    public string? CloudBackupMonthlyStatsId { get; set; }

    [Required]
    [StringLength(255)]
    public string? CustomerGroupName { get; set; }

    public int? Year { get; set; }

    /// <summary>
    /// Month is a nullable datetime kept beside the separate int Year. SelectedPeriodDate below is
    /// non-nullable, so a null there fails materialization.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? Month { get; set; }

    [StringLength(8)]
    public string? StorageType { get; set; }

    /// <summary>
    /// decimal(29, 0) stores whole gigabytes with no fractional part.
    /// </summary>
    [Column(TypeName = "decimal(29, 0)")]
    public decimal? StorageUsageInGigabytes { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime SelectedPeriodDate { get; set; }
}
