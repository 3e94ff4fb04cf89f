/*
 * Describes the state of one patch on one agent as a keyless EF Core row: the patch's identifying
 * numbers, title, product, language, classification and release date, its approval status,
 * install-separately and superseded flags, a status code with description, manual-install and
 * ignore flags, the install time and admin, description and uninstall notes.
 */
using System;
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VPatchStatus: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    /// <summary>
    /// This article number is capped at 10 characters, while VPatchApprovalStatus and VPatchPolicy
    /// allow 12 for the same field; values copied into this type must fit the shorter length to
    /// pass validation.
    /// </summary>
    [Required]
    [StringLength(10)]
    public string MicrosoftKnowledgeArticleNumber { get; set; } = null!;

    [Required]
    [StringLength(40)]
    public string SecurityBulletinNumber { get; set; } = null!;

    [Required]
    [StringLength(250)]
    public string PatchTitle { get; set; } = null!;

    [Required]
    [StringLength(300)]
    public string PatchProduct { get; set; } = null!;

    [StringLength(30)]
    public string? Language { get; set; }

    public short PatchUpdateClassificationId { get; set; }

    [Required]
    [StringLength(43)]
    public string PatchUpdateClassificationDescription { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? PatchReleaseDate { get; set; }

    public short PatchApprovalStatusId { get; set; }

    [Required]
    [StringLength(16)]
    public string PatchApprovalStatusDescription { get; set; } = null!;

    /// <summary>
    /// InstallSeparate and IsSuperseded are byte while the other flags here are int; each
    /// property's CLR type has to match its column's store type for EF Core to read it.
    /// </summary>
    public byte InstallSeparate { get; set; }

    public byte IsSuperseded { get; set; }

    public int IsPatchApplied { get; set; }

    public int PatchStatusCode { get; set; }

    [Required]
    [StringLength(42)]
    public string PatchStatusDescription { get; set; } = null!;

    public int PendingManualInstall { get; set; }

    public int IsPatchIgnore { get; set; }

    [Required]
    [StringLength(22)]
    public string InstallationWarning { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? PatchInstallTimestamp { get; set; }

    [StringLength(100)]
    public string? PatchInstalledByAdmin { get; set; }

    [StringLength(1500)]
    public string? PatchDescription { get; set; }

    [StringLength(1500)]
    public string? PatchUninstallNotes { get; set; }

    public int PatchDataId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }
}
