/*
 * Maps one keyless uptime event row for an agent with its event time, duration and type, and
 * implements VsaFilterContext.IAgentIdContext.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VUptimeHistoryDetailed : VsaFilterContext.IAgentIdContext
{
    [StringLength(201)]
    public string? MachineGroupId { get; set; }

    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(100)]
    public string? MachineName { get; set; }

    [StringLength(100)]
    public string? GroupName { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? EventTimeAgentTimezone { get; set; }

    public int? Duration { get; set; }

    [Required]
    [StringLength(44)]
    public string EventType { get; set; } = null!;

    public int? EventTypeId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// Both offsets are whole minutes, so 5 hours 30 minutes is held as 330, and either offset can
    /// be null.
    /// </summary>
    public int? AgentToServerOffsetMinutes { get; set; }

    public int? AgentToUtcOffsetMinutes { get; set; }
}
