/*
 * Maps the administrators table to an entity whose primary key is the administrator name. Besides
 * name and password it holds login-failure counters, session and timestamp fields, last-used and
 * default group, scope and partition values, personal details, and MFA and UI-mode settings. Three
 * non-unique indexes cover DisableUntil, LastAdminScope and SessionId for lookups on those
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Table("administrators")]
[Index("DisableUntil", Name = "IX_administrators_disableUntil")]
[Index("LastAdminScope", Name = "IX_administrators_lastAdminScope")]
[Index("SessionId", Name = "NCIX_administrators_sessionid")]
public partial class Administrator
{
    /// <summary>
    /// The key is the name string itself, so renaming an administrator changes the primary key. EF
    /// Core refuses to modify the key value of a tracked entity in place.
    /// </summary>
    [Key]
    [Column("adminName")]
    [StringLength(100)]
    public string AdminName { get; set; } = null!;

    [Column("adminPassword")]
    [StringLength(100)]
    public string AdminPassword { get; set; } = null!;

    [Column("adminType")]
    public int AdminType { get; set; }

    [Column("failedLoginAttempts")]
    public int FailedLoginAttempts { get; set; }

    [Column("totalLoginFailures")]
    public int TotalLoginFailures { get; set; }

    /// <summary>
    /// SQL datetime has a narrower range than DateTime, so DateTime.MinValue cannot be stored in
    /// this or the other datetime columns. Values read back come with DateTimeKind.Unspecified.
    /// </summary>
    [Column("disableUntil", TypeName = "datetime")]
    public DateTime? DisableUntil { get; set; }

    [Column("sessionId")]
    public int? SessionId { get; set; }

    [Column("adminIp")]
    [StringLength(200)]
    public string? AdminIp { get; set; }

    [Column("creationDate", TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column("lastLogin", TypeName = "datetime")]
    public DateTime? LastLogin { get; set; }

    [Column("sessionExpiration", TypeName = "datetime")]
    public DateTime? SessionExpiration { get; set; }

    [Column("chatStart")]
    public int? ChatStart { get; set; }

    [Column("forceNewPassword")]
    public int? ForceNewPassword { get; set; }

    [Column("lastPasswordChange", TypeName = "datetime")]
    public DateTime? LastPasswordChange { get; set; }

    [Column("lastAdminGroupId")]
    public int? LastAdminGroupId { get; set; }

    /// <summary>
    /// numeric(26, 0) matches AdminScope.Id, so the same whole-number values fit both columns
    /// without loss.
    /// </summary>
    [Column("defaultAdminScope", TypeName = "numeric(26, 0)")]
    public decimal? DefaultAdminScope { get; set; }

    [Column("lastAdminScope", TypeName = "numeric(26, 0)")]
    public decimal? LastAdminScope { get; set; }

    [Column("lastAdminScopeStr")]
    [StringLength(30)]
    public string? LastAdminScopeStr { get; set; }

    [Column("currentPartitionId", TypeName = "numeric(26, 0)")]
    public decimal? CurrentPartitionId { get; set; }

    [Column("partitionStr")]
    [StringLength(30)]
    public string? PartitionStr { get; set; }

    [Column("firstName")]
    [StringLength(100)]
    public string? FirstName { get; set; }

    [Column("lastName")]
    [StringLength(100)]
    public string? LastName { get; set; }

    [Column("logonEmailAddr")]
    [StringLength(100)]
    public string? LogonEmailAddr { get; set; }

    [Column("netBiosName")]
    [StringLength(100)]
    public string? NetBiosName { get; set; }

    [Column("defaultAdminGroupId")]
    public int? DefaultAdminGroupId { get; set; }

    /// <summary>
    /// The Column name keeps the database spelling MFARequired while the property is Mfarequired.
    /// [Required] makes EF map the column as not nullable even though the CLR type is bool?.
    /// </summary>
    [Required]
    [Column("MFARequired")]
    public bool? Mfarequired { get; set; }

    /// <summary>
    /// The Column attribute maps the property Uimode to the column UIMode, allowing up to 256
    /// characters.
    /// </summary>
    [Column("UIMode")]
    [StringLength(256)]
    public string? Uimode { get; set; }
}
