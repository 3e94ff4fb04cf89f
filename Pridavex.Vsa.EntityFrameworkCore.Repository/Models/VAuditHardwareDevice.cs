/*
 * Models one keyless hardware device row per agent, queried through EF Core without change
 * tracking.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditHardwareDevice : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// BaseClass is a non-nullable int, so a null in its column fails materialization, while the
    /// other numeric fields here accept null.
    /// </summary>
    public int BaseClass { get; set; }

    public int? PciBus { get; set; }

    public int? Revision { get; set; }

    [StringLength(19)]
    public string? ProductClass { get; set; }

    [StringLength(200)]
    public string? Manufacturer { get; set; }

    [StringLength(200)]
    public string? ProductName { get; set; }

    public int? ProductId { get; set; }

    public int? PciSlot { get; set; }

    public int? SubClass { get; set; }

    /// <summary>
    /// Required with no length cap maps Notes to a non-null, unbounded string column.
    /// </summary>
    [Required]
    public string? Notes { get; set; }
}
