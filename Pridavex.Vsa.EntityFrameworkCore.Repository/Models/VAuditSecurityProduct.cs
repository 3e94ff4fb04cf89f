/*
 * Keyless EF Core row describing a security product reported for an agent, with ProductType as its
 * only Required field.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditSecurityProduct : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(256)]
    public string? ProductName { get; set; }

    [Required]
    [StringLength(11)]
    public string? ProductType { get; set; }

    [StringLength(256)]
    public string? Manufacturer { get; set; }

    [StringLength(256)]
    public string? ApplicationVersion { get; set; }

    /// <summary>
    /// IsActive and IsUpToDate are nullable bytes, not bools, so callers compare raw numbers and
    /// must handle null.
    /// </summary>
    public byte? IsActive { get; set; }

    public byte? IsUpToDate { get; set; }
}
