/*
 * Lists disk partitions per agent from a keyless source. Each row holds one partition's name, disk
 * index, type, size in bytes and fragmentation level, plus three one-character flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentDiskPartition : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string PartitionName { get; set; } = null!;

    public int? DiskIndex { get; set; }

    [StringLength(100)]
    public string? DiskType { get; set; }

    /// <summary>
    /// Sizes are long? because int overflows above 2,147,483,647 bytes (about 2 GB), while a 500 GB
    /// disk is 500,000,000,000 bytes.
    /// </summary>
    public long? DiskSizeInBytes { get; set; }

    public int? DiskFragmentationLevel { get; set; }

    [Required]
    [StringLength(1)]
    public string IsPrimary { get; set; } = null!;

    [Required]
    [StringLength(1)]
    public string IsBootable { get; set; } = null!;

    [Required]
    [StringLength(1)]
    public string IsActiveBoot { get; set; } = null!;
}
