#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// GUID handling:
/// PartitionId - The partition
/// OrgRecordId - The Organization Record Id - a surrogate row identifier inside a partition
/// DepartmentId - The Department Record
/// </summary>
[Keyless]
public class VSystemDepartment : VsaFilterContext.IOrgIdContext
{
    /// <summary>
    /// Implements IOrgIdContext, so rows are filtered through OrgRecordId; a null OrgRecordId will
    /// not match an organization filter.
    /// </summary>
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? OrgRecordId { get; set; }

    [StringLength(26)]
    public string? DepartmentId { get; set; }

    [StringLength(200)]
    public string? DepartmentName { get; set; }

    [StringLength(35)]
    public string? DepartmentManager { get; set; }

    /// <summary>
    /// Holds the parent's name, not its id, and allows 100 characters while DepartmentName allows
    /// 200.
    /// </summary>
    [StringLength(100)]
    public string? ParentDepartmentName { get; set; }
}
