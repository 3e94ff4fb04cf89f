/*
 * Links an agent to a patch policy name within a partition as a keyless, untracked EF Core row
 * that implements IAgentIdContext.
 */
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VPatchPolicyMember: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    /// <summary>
    /// PolicyName is required here, while the policy name on VPatchPolicy is nullable.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string PolicyName { get; set; } = null!;

    [StringLength(26)]
    public string? PartitionId { get; set; }
}
