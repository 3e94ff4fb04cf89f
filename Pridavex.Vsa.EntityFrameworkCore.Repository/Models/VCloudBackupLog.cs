/*
 * Keyless EF Core row for one cloud backup log entry per agent, read without change tracking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VCloudBackupLog : IAgentIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? AgentId { get; set; }

    /// <summary>
    /// The log id is a string of at most 36 characters, not a Guid, so it compares as text.
    /// </summary>
    [StringLength(36)]
    public string? CloudBackupLogId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? EventTime { get; set; }

    [StringLength(100)]
    public string? BackupResult { get; set; }

    [Required]
    [StringLength(2000)]
    public string? BackupResultDescription { get; set; }

    public int? OperationDuration { get; set; }

    /// <summary>
    /// AllocatedSpace is a nullable long, so values above int's 2,147,483,647 still fit, while
    /// OperationDuration above stays a nullable int.
    /// </summary>
    public long? AllocatedSpace { get; set; }
}
