/*
 * Maps one keyless per-agent uptime row with online and measured times. The Column attribute maps
 * MachineGroupId to the column MachineGroupID.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VUptimeHistoryCalculated
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    public int? MachineType { get; set; }

    public int? OnlineTime { get; set; }

    public int? MeasuredTime { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Column("MachineGroupID")]
    public string? MachineGroupId { get; set; }

    public string? DisplayName { get; set; }
}
