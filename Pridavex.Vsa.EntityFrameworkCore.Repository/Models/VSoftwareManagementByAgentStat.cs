/*
 * Gives per-agent software management statistics: machine and group names, last scan, compliance
 * and deployment times, and assigned profile names. It also holds compliance state, vulnerability
 * counts, and installed patch and software counts. EF Core reads it as a keyless type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementByAgentStat : IAgentIdContext {
    [StringLength(26)]
    public string AgentId { get; set; }
    [StringLength(201)]
    public string MachineName { get; set; }
    [StringLength(100)]
    public string GroupName { get; set; }
    [StringLength(26)]
    public string PartitionId { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastScanDateTime { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastComplianceCheckDateTime { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastPatchDeploymentDateTime { get; set; }
    [StringLength(200)]
    public string PatchAnalysisProfileName { get; set; }
    [StringLength(200)]
    public string PatchDeploymentProfileName { get; set; }
    [StringLength(200)]
    public string SoftwareDeploymentProfileName { get; set; }
    [StringLength(200)]
    public string AlertProfileName { get; set; }
    /// <summary>
    /// IsComplaint is a non-nullable bool, so a NULL in that column can't be read.
    /// IsAllowThirdPartyPatching below is bool? and can be null.
    /// </summary>
    public bool IsComplaint { get; set; }
    [StringLength(1000)]
    public string ComplianceMessage { get; set; }
    public int? TotalVulnerabilitiesCount { get; set; }
    /// <summary>
    /// VulnerabilityCategory is the only Required string here and is limited to 26 characters.
    /// </summary>
    [Required]
    [StringLength(26)]
    public string VulnerabilityCategory { get; set; }
    public int? OsPatchesInstalledCount { get; set; }
    public bool? IsAllowThirdPartyPatching { get; set; }
    public int? ThirdPartyPatchesInstalledCount { get; set; }
    public int? SoftwareInstalledCount { get; set; }
}
