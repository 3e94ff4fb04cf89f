/*
 * Maps one disk row of an agent as a keyless EF Core type that implements IAgentIdContext. A row
 * holds drive name, label, type and format, free, used and total space in both megabyte and
 * gigabyte columns, a free-space percentage, and a hard-drive flag. GetAgentId hands the AgentId
 * column to callers that work through the interface.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDisk : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(100)]
    public string? DiskDriveName { get; set; }

    [StringLength(100)]
    public string? DiskLabel { get; set; }

    [StringLength(40)]
    public string? DiskType { get; set; }

    [StringLength(128)]
    public string? DiskFormat { get; set; }

    /// <summary>
    /// The explicit names keep the MBytes capitalization of the columns. An int can hold up to
    /// 2,147,483,647, which is the largest megabyte value these three properties can carry.
    /// </summary>
    [Column("FreeSpaceInMBytes")]
    public int? FreeSpaceInMbytes { get; set; }

    [Column("UsedSpaceInMBytes")]
    public int? UsedSpaceInMbytes { get; set; }

    [Column("TotalSizeInMBytes")]
    public int? TotalSizeInMbytes { get; set; }

    /// <summary>
    /// numeric(16, 5) gives 11 whole digits and 5 decimal places, so a value such as 465.75781 is
    /// stored exactly; the gigabyte columns are read separately from the megabyte columns rather
    /// than computed from them.
    /// </summary>
    [Column("FreeSpaceInGBytes", TypeName = "numeric(16, 5)")]
    public decimal? FreeSpaceInGbytes { get; set; }

    [Column("UsedSpaceInGBytes", TypeName = "numeric(16, 5)")]
    public decimal? UsedSpaceInGbytes { get; set; }

    [Column("TotalSizeInGBytes", TypeName = "numeric(16, 5)")]
    public decimal? TotalSizeInGbytes { get; set; }

    /// <summary>
    /// Two decimal places with up to seven whole digits, for example 37.25.
    /// </summary>
    [Column(TypeName = "decimal(9, 2)")]
    public decimal? FreeSpacePercent { get; set; }

    [Required]
    [StringLength(1)]
    public string IsHardDrive { get; set; } = null!;

    /// <summary>
    /// The ! operator only silences the compiler's nullable warning, so a row with a null AgentId
    /// returns null here rather than throwing.
    /// </summary>
    public string GetAgentId() => AgentId!;
}
