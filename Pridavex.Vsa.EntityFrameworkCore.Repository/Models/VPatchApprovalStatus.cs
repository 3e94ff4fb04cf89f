/*
 * Describes one patch with its article and bulletin numbers, title, classification, product,
 * publication date and language, plus approved, denied and pending counts and an installation
 * warning, as a keyless EF Core row. Unlike the agent-level types it does not implement
 * IAgentIdContext and carries PartitionId but no AgentId.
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
public class VPatchApprovalStatus
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int PatchDataId { get; set; }

    [Required]
    [StringLength(12)]
    public string MicrosoftKnowledgeArticleNumber { get; set; } = null!;

    [Required]
    [StringLength(40)]
    public string SecurityBulletinNumber { get; set; } = null!;

    [Required]
    [StringLength(250)]
    public string PatchTitle { get; set; } = null!;

    public short UpdateClassificationId { get; set; }

    [Required]
    [StringLength(43)]
    public string UpdateClassificationDescription { get; set; } = null!;

    [StringLength(300)]
    public string? PatchProduct { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastPublicationDate { get; set; }

    [Required]
    [StringLength(30)]
    public string Language { get; set; } = null!;

    /// <summary>
    /// The three counts are nullable ints; callers that add or compare them must treat null
    /// separately from zero.
    /// </summary>
    public int? ApprovedCount { get; set; }

    public int? DeniedCount { get; set; }

    public int? PendingCount { get; set; }

    [Required]
    [StringLength(27)]
    public string InstallationWarning { get; set; } = null!;
}
