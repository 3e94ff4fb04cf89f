/*
 * Maps one keyless user row that combines identity, names, role and scope lists, login history and
 * account flags, and implements VsaFilterContext.IOrgIdContext. EF Core reads these rows without
 * tracking them.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// GUID handling:
/// PartitionId - The partition
/// </summary>
[Keyless]
public class VSystemUser : VsaFilterContext.IOrgIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? OrgRecordId { get; set; }

    [StringLength(26)]
    public string? DepartmentId { get; set; }

    [StringLength(26)]
    public string? UserId { get; set; }

    [StringLength(201)]
    public string? FullName { get; set; }

    [StringLength(100)]
    public string? FirstName { get; set; }

    [StringLength(100)]
    public string? LastName { get; set; }

    [StringLength(100)]
    public string? Email { get; set; }

    /// <summary>
    /// Has no StringLength, so this column and ScopesList are unbounded text. Nothing here defines
    /// the format inside them.
    /// </summary>
    public string? RolesList { get; set; }

    public string? ScopesList { get; set; }

    [StringLength(100)]
    public string? LastRole { get; set; }

    [StringLength(100)]
    public string? LastScope { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastLoginDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    /// <summary>
    /// A one-character string, not a bool, as are IsSignedIn and IsPasswordResetRequired. Callers
    /// must interpret the character themselves.
    /// </summary>
    [StringLength(1)]
    [Required]
    public string IsEnabled { get; set; } = null!;

    [StringLength(1)]
    [Required]
    public string IsSignedIn { get; set; } = null!;

    [StringLength(1)]
    [Required]
    public string IsPasswordResetRequired { get; set; } = null!;

    /// <summary>
    /// Both login counters are non-nullable ints, so a null in either source column makes reading
    /// the row fail.
    /// </summary>
    public int FailedLoginAttempts { get; set; }
    public int TotalLoginFailures { get; set; }

    [StringLength(100)]
    [Required]
    public string UserLoginName { get; set; } = null!;

    [StringLength(3000)]
    public string? UserStatus { get; set; }

    [StringLength(26)]
    public string? StaffMemberId { get; set; }

    [StringLength(35)]
    public string? StaffMemberFullName { get; set; }
}
