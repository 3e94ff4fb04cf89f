/*
 * Describes one software deployment analysis entry for an agent. The row holds the profile, the
 * credential test result, scan and deploy timestamps, and the software's title, versions and
 * language. It also holds file size in three units, installer source, status messages and a
 * schedule pattern. EF Core reads it as a keyless, query-only type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareDeploymentAnalysisRecord : IAgentIdContext {
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string SoftwareDeploymentAnalysisId { get; set; }
    [StringLength(26)]
    public string AgentId { get; set; }
    [StringLength(7)]
    public string OperationSystemFamily { get; set; }
    [StringLength(250)]
    public string ProfileName { get; set; }
    /// <summary>
    /// CredentialsTestStatus is the only Required column here and holds at most three characters.
    /// </summary>
    [Required]
    [StringLength(3)]
    public string CredentialsTestStatus { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? BaselineScanDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastScanDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? NextScanDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastDeployDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastDeployStartDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? NextDeployDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? UninstalledDate { get; set; }
    [StringLength(500)]
    public string SoftwareTitle { get; set; }
    [StringLength(100)]
    public string SoftwareVersionOnMachine { get; set; }
    [StringLength(100)]
    public string SoftwareVersionInProfile { get; set; }
    [StringLength(1000)]
    public string SoftwareNameInCatalog { get; set; }
    [StringLength(30)]
    public string SoftwareLanguage { get; set; }
    /// <summary>
    /// The same size appears as a long byte count and as megabyte and gigabyte decimals with three
    /// places. Nothing here derives one value from another.
    /// </summary>
    public long? FileSizeInBytes { get; set; }
    /// <summary>
    /// The Column attribute names the database column FileSizeInMBytes, whose capitalisation
    /// differs from the property's; FileSizeInGbytes maps the same way.
    /// </summary>
    [Column("FileSizeInMBytes", TypeName = "numeric(26, 3)")]
    public decimal? FileSizeInMbytes { get; set; }
    [Column("FileSizeInGBytes", TypeName = "numeric(26, 3)")]
    public decimal? FileSizeInGbytes { get; set; }
    [StringLength(500)]
    public string InstallerSource { get; set; }
    [StringLength(3000)]
    public string SoftwareAuditStatusMessage { get; set; }
    [StringLength(256)]
    public string SchedulePattern { get; set; }
    [StringLength(3000)]
    public string CustomSoftwareMessage { get; set; }
}
