/*
 * Exposes event log entries per agent from a keyless source: event id and type id, log name,
 * timestamp, source, category, message, user and computer name. Only EventLogName is required;
 * every other text and number column is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentEventLog : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int? EventId { get; set; }

    [Required]
    [StringLength(200)]
    public string EventLogName { get; set; } = null!;

    public int? EventTypeId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? EventDateTime { get; set; }

    [StringLength(200)]
    public string? EventSource { get; set; }

    [StringLength(200)]
    public string? EventCategory { get; set; }

    /// <summary>
    /// The message text has the widest limit in this type, 2000 characters.
    /// </summary>
    [StringLength(2000)]
    public string? EventMessage { get; set; }

    [StringLength(200)]
    public string? EventUserName { get; set; }

    [StringLength(200)]
    public string? EventComputerName { get; set; }
}
