/*
 * Each keyless row holds a single Member string beside a UserGroupName, so listing a group's
 * members means filtering rows by that name. Both columns are Required.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditLocalMember : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(256)]
    public string? UserGroupName { get; set; }

    [Required]
    [StringLength(100)]
    public string? Member { get; set; }
}
