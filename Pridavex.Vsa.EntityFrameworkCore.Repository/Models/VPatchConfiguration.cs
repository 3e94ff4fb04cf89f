/*
 * Holds one agent's patch settings as a keyless, untracked EF Core row: scan type, reboot action
 * with its pre and post scripts, warning minutes, day, time and e-mail address, the file source
 * and LAN cache machines and paths, the internet fallback switch and the Windows automatic update
 * setting. Several integer settings are paired with a description or configuration string.
 */
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VPatchConfiguration: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int PatchScanType { get; set; }

    [StringLength(300)]
    public string? PatchScanDescription { get; set; }

    public int RebootAction { get; set; }

    [StringLength(143)]
    public string? RebootActionDescription { get; set; }

    [Required]
    [StringLength(260)]
    public string PreRebootScript { get; set; } = null!;

    [Required]
    [StringLength(260)]
    public string PostRebootScript { get; set; } = null!;

    public int? RebootWarnMinutes { get; set; }

    public int? RebootDay { get; set; }

    /// <summary>
    /// RebootTime is stored as text of up to 10 characters, not as a time type, so code that
    /// schedules from it has to parse it first.
    /// </summary>
    [StringLength(10)]
    public string? RebootTime { get; set; }

    [StringLength(100)]
    public string? RebootWarningEmailAddress { get; set; }

    public int FileSourceSetting { get; set; }

    [Required]
    [StringLength(172)]
    public string FileSourceConfig { get; set; } = null!;

    public int UseAgentTempDirOnDriveMostFreeSpace { get; set; }

    public int DeleteAfterInstall { get; set; }

    [StringLength(201)]
    public string? FileSourceMachineId { get; set; }

    /// <summary>
    /// The [Column] attributes keep the UNC path properties mapped to FileSourceUNCPath and
    /// LanCacheUNCPath, whose casing differs from the property names; without them EF Core would
    /// look for columns named after the properties.
    /// </summary>
    [Column("FileSourceUNCPath")]
    [StringLength(300)]
    public string? FileSourceUncpath { get; set; }

    [StringLength(300)]
    public string? FileSourceLocalPath { get; set; }

    [StringLength(200)]
    public string? LanCacheName { get; set; }

    [StringLength(201)]
    public string? LanCacheMachineId { get; set; }

    [Column("LanCacheUNCPath")]
    [StringLength(260)]
    public string? LanCacheUncpath { get; set; }

    [StringLength(260)]
    public string? LanCacheLocalPath { get; set; }

    public int? UseInternetSourceAsFallback { get; set; }

    public int WinAutoUpdateSetting { get; set; }

    [StringLength(93)]
    public string? WinAutoUpdateConfig { get; set; }
}
