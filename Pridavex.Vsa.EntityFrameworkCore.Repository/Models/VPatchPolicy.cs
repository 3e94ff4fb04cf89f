/*
 * Lists a patch's approval status within a patch policy as a keyless EF Core row: the policy name,
 * the patch's identifying numbers, title, classification, product, publish date and language, the
 * approval status id and description, who last changed it and when, an installation warning and
 * admin notes. It has no AgentId and does not implement IAgentIdContext.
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
public class VPatchPolicy
{
    public int PatchDataId { get; set; }

    /// <summary>
    /// Policy is nullable, so grouping or joining by it has to handle a null key.
    /// </summary>
    [StringLength(100)]
    public string? Policy { get; set; }

    [Required]
    [StringLength(12)]
    public string MicrosoftKnowledgeArticleNumber { get; set; } = null!;

    [Required]
    [StringLength(40)]
    public string SecurityBulletinNumber { get; set; } = null!;

    [Required]
    [StringLength(250)]
    public string PatchTitle { get; set; } = null!;

    public short PatchUpdateClassificationId { get; set; }

    [Required]
    [StringLength(43)]
    public string PatchUpdateClassificationDescription { get; set; } = null!;

    [StringLength(300)]
    public string? PatchProduct { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? PublishedDate { get; set; }

    [Required]
    [StringLength(30)]
    public string Language { get; set; } = null!;

    public short PatchApprovalStatusId { get; set; }

    [Required]
    [StringLength(16)]
    public string PatchApprovalStatusDescription { get; set; } = null!;

    [Required]
    [StringLength(100)]
    public string RecentStatusChangeUserName { get; set; } = null!;

    /// <summary>
    /// StatusChangedTimestamp is non-nullable, so a NULL in its column would make EF Core throw
    /// when reading the row.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime StatusChangedTimestamp { get; set; }

    [Required]
    [StringLength(20)]
    public string PatchInstallationWarning { get; set; } = null!;

    [Required]
    [StringLength(500)]
    public string AdminStatusNotes { get; set; } = null!;

    [StringLength(26)]
    public string? PartitionId { get; set; }
}
