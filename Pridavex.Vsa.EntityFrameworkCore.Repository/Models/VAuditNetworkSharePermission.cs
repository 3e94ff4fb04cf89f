/*
 * Keyless EF Core row linking a share to one trustee domain and name with a permission.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditNetworkSharePermission : IAgentIdContext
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

    [StringLength(256)]
    public string? TrusteeDomain { get; set; }

    [StringLength(256)]
    public string? TrusteeName { get; set; }

    /// <summary>
    /// The permission appears twice, as a nullable int here and as Required text of up to 12
    /// characters below. Nothing in this class makes them agree.
    /// </summary>
    public int? SharePermissionId { get; set; }

    [Required]
    [StringLength(12)]
    public string? SharePermission { get; set; }
}
