/*
 * Describes a software management override profile: its id, name, times, a filter built from
 * field, operator and value, and an override operation. EF Core reads it as a keyless type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementOverrideProfile
{
    [StringLength(30)]
    public string SoftwareManagementOverrideProfileId { get; set; }
    [StringLength(26)]
    public string PartitionId { get; set; }
    [Required]
    [StringLength(200)]
    public string ProfileName { get; set; }
    /// <summary>
    /// CreationDate is non-nullable, while ModificationDate may be null.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime CreationDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ModificationDate { get; set; }
    [StringLength(32)]
    public string FilterField { get; set; }
    [StringLength(32)]
    public string FilterOperator { get; set; }
    [StringLength(500)]
    public string FilterValue { get; set; }
    [Required]
    [StringLength(32)]
    public string OverrideOperation { get; set; }
}
