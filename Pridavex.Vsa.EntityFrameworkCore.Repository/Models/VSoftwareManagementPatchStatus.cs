/*
 * Describes one keyless row of per-patch data, including counts of pending, approved and rejected
 * agents. EF Core can read these rows in queries, but with no primary key it never tracks or saves
 * them.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementPatchStatus
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(100)]
    public string? PatchId { get; set; }

    [StringLength(3000)]
    public string? PatchLanguage { get; set; }

    public string? PatchName { get; set; }

    [Column(TypeName = "date")]
    public DateTime? ReleaseDate { get; set; }

    [StringLength(500)]
    public string? PatchVersion { get; set; }

    [StringLength(3000)]
    public string? Impact { get; set; }

    public int? NumberOfAgentsPending { get; set; }

    public int? NumberOfAgentsApproved { get; set; }

    public int? NumberOfAgentsRejected { get; set; }
}
