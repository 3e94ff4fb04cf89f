/*
 * Keyless EF Core row for a network share on an agent. ShareName and ShareType are non-null, while
 * the path and description may be null.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditNetworkShare : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string? ShareName { get; set; }

    [StringLength(256)]
    public string? SharePath { get; set; }

    /// <summary>
    /// ShareType is a short non-null code of at most five characters, matched as text.
    /// </summary>
    [Required]
    [StringLength(5)]
    public string? ShareType { get; set; }

    [StringLength(256)]
    public string? ShareDescription { get; set; }
}
