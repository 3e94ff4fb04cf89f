/*
 * Holds one keyless agent status row for EF Core queries, so it is read without change tracking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAgentStatus : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// Stored as SQL datetime rather than datetime2, so precision is coarser than .NET DateTime.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? LastAgentOnlineStatusChangeDateTime { get; set; }

    public int? TimezoneOffset { get; set; }

    [Required]
    [StringLength(1000)]
    public string? AgentIconNotes { get; set; }

    /// <summary>
    /// A non-nullable byte, so a null in this column fails when the row is materialized.
    /// </summary>
    public byte IconBadgeId { get; set; }

    public int IsOnline { get; set; }
}
