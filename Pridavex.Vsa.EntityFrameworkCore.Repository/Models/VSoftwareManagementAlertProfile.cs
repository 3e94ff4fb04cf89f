/*
 * Describes a software management alert profile: its script, timestamps, name, description and
 * trigger settings, plus whether it creates alarms or tickets. It also holds deduplication
 * settings and email recipients. EF Core reads it as a keyless type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementAlertProfile
{
    public long SoftwareManagementAlertProfileId { get; set; }
    [StringLength(1000)]
    public string ScriptToRun { get; set; }
    [StringLength(26)]
    public string PartitionId { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime ProfileCreationDateTime { get; set; }
    /// <summary>
    /// The attribute carries the database column's spelling, ProfileModificationDateTIme, which
    /// differs in case from the property name.
    /// </summary>
    [Column("ProfileModificationDateTIme", TypeName = "datetime")]
    public DateTime ProfileModificationDateTime { get; set; }
    [Required]
    [StringLength(200)]
    public string AlertProfileName { get; set; }
    [StringLength(2000)]
    public string ProfileDescription { get; set; }
    public bool TriggerOnNewPatchAvailable { get; set; }
    public bool TriggerOnDeploymentFails { get; set; }
    public bool TriggerOnWindowsAutoUpdateChanged { get; set; }
    public bool ShouldCreateAlarm { get; set; }
    public bool ShouldCreateTicket { get; set; }
    /// <summary>
    /// DedupPeriod is a nullable int while DedupTimeFrame is free text of up to 3000 characters,
    /// and nothing here ties the two together.
    /// </summary>
    public int? DedupPeriod { get; set; }
    [StringLength(1000)]
    public string AlertEmailRecipients { get; set; }
    [StringLength(3000)]
    public string DedupTimeFrame { get; set; }
    [StringLength(3000)]
    public string AlertMergeType { get; set; }
}
