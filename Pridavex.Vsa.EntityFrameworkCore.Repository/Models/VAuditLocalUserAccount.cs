/*
 * Keyless EF Core row describing a local user account on an agent, read only through queries.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditLocalUserAccount : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string? LoginName { get; set; }

    [StringLength(256)]
    public string? FullName { get; set; }

    [StringLength(256)]
    public string? Description { get; set; }

    /// <summary>
    /// The Is* flags are one-character, non-null strings, not bools, so comparisons must use the
    /// stored character rather than true or false. All five flags share this shape.
    /// </summary>
    [Required]
    [StringLength(1)]
    public string? IsEnabled { get; set; }

    [Required]
    [StringLength(1)]
    public string? IsLockedOut { get; set; }

    [Required]
    [StringLength(1)]
    public string? IsPasswordRequired { get; set; }

    [Required]
    [StringLength(1)]
    public string? IsPasswordExpired { get; set; }

    [Required]
    [StringLength(1)]
    public string? IsPasswordChangeable { get; set; }
}
