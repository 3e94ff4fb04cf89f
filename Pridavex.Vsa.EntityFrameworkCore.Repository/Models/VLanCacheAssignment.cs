/*
 * Maps one LAN cache assignment of an agent as a keyless EF Core type that implements
 * IAgentIdContext. A row holds the cache name and machine, the pending status of the assignment,
 * the assigned time, and a test status; each status comes as both a numeric id and a text label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VLanCacheAssignment : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(200)]
    public string LanCacheName { get; set; } = null!;

    [StringLength(201)]
    public string? LanCacheMachineId { get; set; }

    /// <summary>
    /// A byte id (0 to 255) paired with the text label below; the two are separate columns, so
    /// neither is derived from the other in this class.
    /// </summary>
    public byte AssignmentPendingStatusId { get; set; }

    [StringLength(20)]
    public string? AssignmentPendingStatus { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LanCacheAssignedDateTime { get; set; }

    /// <summary>
    /// A non-nullable short id paired with the text label below; a null column makes
    /// materialization throw.
    /// </summary>
    public short LanCacheTestStatusId { get; set; }

    [StringLength(36)]
    public string? LanCacheTestStatus { get; set; }
}
