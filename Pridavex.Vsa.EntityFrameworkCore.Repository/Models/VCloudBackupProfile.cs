/*
 * Describes one keyless cloud backup profile row that carries a PartitionId but no AgentId, read
 * through EF Core without change tracking. Schedules, destinations and retention are stored as
 * text, so they reach callers unparsed. CreationDate and ModificationDate are non-nullable
 * DateTime, so a null in either column makes materialization fail.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VCloudBackupProfile
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// ProfileId is a string of up to 36 characters, the same length as AssignedProfileId on
    /// machine status rows, but no relationship is declared between them.
    /// </summary>
    [StringLength(36)]
    public string? ProfileId { get; set; }

    [Required]
    [StringLength(200)]
    public string? Name { get; set; }

    [Required]
    [StringLength(32)]
    public string? ProfileType { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime CreationDate { get; set; }

    [StringLength(100)]
    public string? CreatedBy { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime ModificationDate { get; set; }

    [StringLength(100)]
    public string? ModifiedBy { get; set; }

    [StringLength(100)]
    public string? BackupType { get; set; }

    [StringLength(500)]
    public string? BackupDetails { get; set; }

    [StringLength(50)]
    public string? BackupDestination { get; set; }

    [StringLength(1000)]
    public string? BackupDestinationInDetails { get; set; }

    [StringLength(50)]
    public string? BackupDestinationTime { get; set; }

    [StringLength(500)]
    public string? BackupDestinationTimeInDetails { get; set; }

    /// <summary>
    /// The schedule dates and start time are strings of up to 50 characters, not DateTime, so
    /// comparisons are textual unless callers parse them.
    /// </summary>
    [StringLength(50)]
    public string? ScheduleFromDate { get; set; }

    [StringLength(50)]
    public string? ScheduleStartTime { get; set; }

    [StringLength(50)]
    public string? ScheduleToDate { get; set; }

    [StringLength(100)]
    public string? RetentionType { get; set; }

    [StringLength(1000)]
    public string? RetentionDetails { get; set; }

    [StringLength(100)]
    public string? ReplicateDestination { get; set; }

    [StringLength(1000)]
    public string? ReplicateDestinationInDetails { get; set; }

    /// <summary>
    /// MachinesAssigned is nullable, so null is distinct from a count of zero.
    /// </summary>
    public int? MachinesAssigned { get; set; }
}
