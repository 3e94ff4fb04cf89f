/*
 * Keyless EF Core row holding backup status for an agent. It carries status text, the last valid
 * backup time, an assigned profile id and its own id string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VCloudBackupMachineStatus : IAgentIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(100)]
    public string? BackupStatus { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastValidBackupTime { get; set; }

    [StringLength(36)]
    public string? AssignedProfileId { get; set; }

    /// <summary>
    /// CloudBackupMachineStatusId allows 62 characters, longer than the 36 for AssignedProfileId.
    /// Both are plain strings, so matching them is a text comparison.
    /// </summary>
    [StringLength(62)]
    public string? CloudBackupMachineStatusId { get; set; }
}
