#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// GUID handling:
/// PartitionId - The partition
/// SystemUserAuditEventId - The Audit Event Record Id
/// OrgRecordId - The Organization Record Id - a surrogate row identifier inside a partition
/// </summary>
[Keyless]
public class VSystemUserAuditEvent : VsaFilterContext.IOrgIdContext
{
    /// <summary>
    /// Filtered by OrgRecordId through IOrgIdContext; UserId is a separate column that this filter
    /// does not use.
    /// </summary>
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? SystemUserAuditEventId { get; set; }

    [StringLength(26)]
    public string? UserId { get; set; }

    [StringLength(26)]
    public string? OrgRecordId { get; set; }

    /// <summary>
    /// UserName is required while UserId may be null, so a row can carry a name with no linked user
    /// id.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string UserName { get; set; } = null!;

    [StringLength(100)]
    public string? TabName { get; set; }

    [StringLength(500)]
    public string? FunctionName { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? EventDateTime { get; set; }
}
