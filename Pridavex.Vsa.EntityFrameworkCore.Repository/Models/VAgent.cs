/*
 * Describes one agent row read from a keyless source: identifiers, group, machine and OS details,
 * logged-on users, reboot and check-in times, status and online flags. No Table attribute is
 * given, so the source name comes from EF Core conventions or model configuration. Implementing
 * IAgentIdContext lets code written against that interface handle it like the other agent view
 * types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgent : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(201)]
    public string? MachineId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// GroupId is the only required string here; every other text column may be null.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string GroupId { get; set; } = null!;

    [StringLength(80)]
    public string? MachineName { get; set; }

    [StringLength(17)]
    public string? OsName { get; set; }

    [StringLength(150)]
    public string? OsVersionDetails { get; set; }

    [StringLength(100)]
    public string? CurrentLoggedOnUser { get; set; }

    [StringLength(100)]
    public string? LastLoggedOnUser { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastRebootTime { get; set; }

    public int? AgentVersion { get; set; }

    [StringLength(11)]
    public string? MachineType { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastCheckInTime { get; set; }

    [StringLength(12)]
    public string? MachineStatus { get; set; }

    public int IsOnline { get; set; }

    public int IsInUnnamedGroup { get; set; }

    /// <summary>
    /// Initialized with null!, which only silences the nullable warning. The list stays null until
    /// something assigns it.
    /// </summary>
    public List<VLicenseInfo> Licenses { get; set; } = null!;
}
