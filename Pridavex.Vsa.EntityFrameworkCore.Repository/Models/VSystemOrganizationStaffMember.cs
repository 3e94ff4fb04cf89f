#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// GUID handling:
/// PartitionId - The partition
/// SystemOrganizationStaffMemberId - The Staff Member Record Id
/// OrgRecordId - The Organization Record Id - a surrogate row identifier inside a partition
/// </summary>
[Keyless]
public class VSystemOrganizationStaffMember : VsaFilterContext.IOrgIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// The staff member's own record id; OrgRecordId, not this, is what the organization filter
    /// uses.
    /// </summary>
    [StringLength(26)]
    public string? SystemOrganizationStaffMemberId { get; set; }

    [StringLength(35)]
    public string? ManagerName { get; set; }

    [StringLength(60)]
    public string? OrganizationName { get; set; }

    /// <summary>
    /// Required text name of the department, not a DepartmentId reference, up to 100 characters.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string Department { get; set; } = null!;

    [StringLength(26)]
    public string? OrgRecordId { get; set; }

    [StringLength(256)]
    public string? Email { get; set; }

    /// <summary>
    /// FullName allows only 35 characters, so it can be shorter than a user's FullName in
    /// VSystemUser.
    /// </summary>
    [StringLength(35)]
    public string? FullName { get; set; }

    [StringLength(256)]
    public string? Phone { get; set; }

    [StringLength(35)]
    public string? Title { get; set; }

    [StringLength(35)]
    public string? JobFunction { get; set; }
}
