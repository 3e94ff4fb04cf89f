/*
 * Keyless rows linking an agent, by AgentId and PartitionId, to one required label name of up to
 * 100 characters. An agent with several labels therefore needs several rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentLabel : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string LabelName { get; set; } = null!;
}
