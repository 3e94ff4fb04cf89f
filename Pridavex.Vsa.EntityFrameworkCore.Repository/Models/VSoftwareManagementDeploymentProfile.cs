/*
 * Describes a software management deployment profile: its name, creation and modification times,
 * monthly schedule settings, and procedures run around updates and reboots. It also holds reboot
 * options and wait time, run time, selected days and a time frame. EF Core reads it as a keyless
 * type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementDeploymentProfile
{
    [Required]
    [StringLength(200)]
    public string ProfileName { get; set; }
    /// <summary>
    /// CreationDate and ModificationDate are both non-nullable DateTime, so a NULL in either column
    /// can't be read.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime CreationDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime ModificationDate { get; set; }
    [StringLength(32)]
    public string ScheduleMonthCardinalValue { get; set; }
    [StringLength(3000)]
    public string ScheduleMonthDayOfWeek { get; set; }
    public int? ScheduleMonthOnDay { get; set; }
    /// <summary>
    /// All four procedure columns share the same 1101-character limit.
    /// </summary>
    [StringLength(1101)]
    public string PreRebootProcedure { get; set; }
    [StringLength(1101)]
    public string PreUpdateProcedure { get; set; }
    [StringLength(1101)]
    public string PostRebootProcedure { get; set; }
    [StringLength(1101)]
    public string PostUpdateProcedure { get; set; }
    [StringLength(3000)]
    public string RebootOptionWhenUserLoggedIn { get; set; }
    [StringLength(3000)]
    public string RebootOptionWhenUserLoggedOut { get; set; }
    public int? RebootWaitTime { get; set; }
    [StringLength(32)]
    public string RunTime { get; set; }
    [StringLength(100)]
    public string ScheduleSelectedDays { get; set; }
    [StringLength(3000)]
    public string ScheduleTimeFrame { get; set; }
    [StringLength(26)]
    public string PartitionId { get; set; }
}
