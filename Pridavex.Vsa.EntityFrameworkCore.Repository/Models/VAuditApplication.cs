/*
 * Represents one keyless application row per agent for EF Core queries. Every property is
 * nullable, so any column may come back null, and StringLength sets the string caps.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditApplication : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(128)]
    public string? ProductName { get; set; }

    [StringLength(50)]
    public string? ApplicationVersion { get; set; }

    [StringLength(128)]
    public string? ApplicationName { get; set; }

    [StringLength(128)]
    public string? Manufacturer { get; set; }

    [StringLength(512)]
    public string? Description { get; set; }

    /// <summary>
    /// LastModifiedData is a string of up to 50 characters, not a DateTime, so ordering by it
    /// compares text.
    /// </summary>
    [StringLength(50)]
    public string? LastModifiedData { get; set; }

    public int? ApplicationSize { get; set; }

    [StringLength(256)]
    public string? DirectoryPath { get; set; }

    public int? IsLocked { get; set; }

    public int? ResultGroup { get; set; }

    [StringLength(100)]
    public string? ApplicationManufacturerEmailAddress { get; set; }

    /// <summary>
    /// IsBaseAudit is a nullable int rather than a bool, so callers compare raw numbers and must
    /// handle null.
    /// </summary>
    public int? IsBaseAudit { get; set; }
}
