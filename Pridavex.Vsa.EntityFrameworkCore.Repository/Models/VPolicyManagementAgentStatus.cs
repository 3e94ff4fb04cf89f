/*
 * Pairs an agent with a policy, an object inside that policy and the object's status text, as a
 * keyless, untracked EF Core row within a partition.
 */
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VPolicyManagementAgentStatus: IAgentIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? AgentId { get; set; }

    /// <summary>
    /// PolicyStatusId is a string of up to 26 characters, the same length as AgentId and
    /// PartitionId, not a number.
    /// </summary>
    [StringLength(26)]
    public string? PolicyStatusId { get; set; }

    [Required]
    [StringLength(100)]
    public string PolicyName { get; set; } = null!;

    [Required]
    [StringLength(100)]
    public string PolicyObjectName { get; set; } = null!;

    [StringLength(21)]
    public string? PolicyObjectStatus { get; set; }
}
