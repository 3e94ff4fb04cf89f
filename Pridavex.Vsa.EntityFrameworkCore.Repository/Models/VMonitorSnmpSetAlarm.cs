/*
 * Describes one alarm raised against an SNMP set on an agent, read through EF Core as a keyless
 * entity type. Each row carries the agent and partition identifiers, the alarm's state, message,
 * subject, e-mail text and category, the event value with its UTC and agent times, and the SNMP
 * set, device and agent address.
 */
using System;
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// Keyless means EF Core never tracks or saves these rows and does no identity resolution, so
/// identical rows come back as separate objects.
/// </summary>
[Keyless]
public class VMonitorSnmpSetAlarm: IAgentIdContext
{
    public int MonitorSnmpSetAlarmId { get; set; }

    /// <summary>
    /// [Required] makes this column non-nullable in the model, unlike AgentId on the other
    /// agent-level types here; = null! only quiets the compiler until EF Core assigns the value.
    /// </summary>
    [Required]
    [StringLength(26)]
    public string AgentId { get; set; } = null!;

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(50)]
    public string IsThresholdOrTrendingAlarm { get; set; } = null!;

    [Required]
    [StringLength(50)]
    public string AlarmState { get; set; } = null!;

    public short AlarmStateId { get; set; }

    [StringLength(3000)]
    public string? AlarmMessage { get; set; }

    [StringLength(500)]
    public string? AlarmSubject { get; set; }

    [StringLength(1000)]
    public string? AlarmEmail { get; set; }

    [StringLength(30)]
    public string? TicketId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime EventUtcTime { get; set; }

    public double? EventValue { get; set; }

    [Required]
    [StringLength(50)]
    public string AlarmCategory { get; set; } = null!;

    public int SnmpSetId { get; set; }

    [Required]
    [StringLength(100)]
    public string SnmpSetName { get; set; } = null!;

    [StringLength(250)]
    public string? PropertyName { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? EventAgentTime { get; set; }

    [StringLength(100)]
    public string? SnmpDeviceName { get; set; }

    [Required]
    [StringLength(100)]
    public string AgentIp { get; set; } = null!;
}
