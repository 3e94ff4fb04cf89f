/*
 * Holds one agent's configuration from a keyless source. It covers first check-in time, domain or
 * workgroup, contact details, notes, portal login, primary and secondary server, check-in period,
 * temp directory and per-log retention settings. Like the other agent types it implements
 * IAgentIdContext and carries AgentId and PartitionId as strings of up to 26 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentConfiguration : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? FirstCheckInTime { get; set; }

    [Required]
    [StringLength(17)]
    public string DomainWorkGroupType { get; set; } = null!;

    [StringLength(32)]
    public string? DomainWorkgroupName { get; set; }

    [StringLength(100)]
    public string? ContactName { get; set; }

    [StringLength(100)]
    public string? ContactEmail { get; set; }

    [StringLength(100)]
    public string? ContactPhone { get; set; }

    [StringLength(1000)]
    public string? AgentNotes { get; set; }

    [Required]
    [StringLength(100)]
    public string PortalAccessLoginName { get; set; } = null!;

    /// <summary>
    /// The Column attributes keep the database casing PrimaryKServer and SecondaryKServer while the
    /// properties use Kserver.
    /// </summary>
    [Column("PrimaryKServer")]
    [StringLength(111)]
    public string? PrimaryKserver { get; set; }

    [Column("SecondaryKServer")]
    [StringLength(111)]
    public string? SecondaryKserver { get; set; }

    public int? QuickCheckInPeriod { get; set; }

    [StringLength(200)]
    public string? AgentTempDir { get; set; }

    /// <summary>
    /// Each of the five logs has a DaysToKeep int followed by an Is…Archived byte. The byte values
    /// are stored as they are, with no conversion to bool in this class.
    /// </summary>
    public int ConfigurationLogDaysToKeep { get; set; }

    public byte IsConfigurationLogArchived { get; set; }

    public int ErrorLogDaysToKeep { get; set; }

    public byte IsErrorLogArchived { get; set; }

    public int MonitorActionLogDaysToKeep { get; set; }

    public byte IsMonitorActionLogArchived { get; set; }

    public int NetworkStatsLogDaysToKeep { get; set; }

    public byte IsNetworkStatsLogArchived { get; set; }

    public int ClassicRemoteControlLogDaysToKeep { get; set; }

    public byte IsClassicRemoteControlLogArchived { get; set; }
}
