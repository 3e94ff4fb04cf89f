/*
 * Keyless EF Core row naming a local group on an agent with its description. UserGroupName is
 * Required, GroupDescription may be null, and both are capped at 256 characters.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditLocalGroup : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(256)]
    public string? UserGroupName { get; set; }

    [StringLength(256)]
    public string? GroupDescription { get; set; }
}
