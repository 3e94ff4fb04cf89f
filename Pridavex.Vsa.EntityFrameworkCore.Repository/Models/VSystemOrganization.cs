/*
 * Maps one keyless organization row with its address, contact and size details, and implements
 * VsaFilterContext.IOrgIdContext. EF Core reads these rows but never tracks or saves them.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// GUID handling:
/// PartitionId - The partition
/// OrgRecordId - The Organization Record Id - a surrogate row identifier inside a partition
/// </summary>
[Keyless]
public class VSystemOrganization : VsaFilterContext.IOrgIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(26)]
    public string? OrgRecordId { get; set; }

    [StringLength(60)]
    public string? OrganizationName { get; set; }

    [StringLength(256)]
    public string? OrganizationType { get; set; }

    /// <summary>
    /// Required and non-nullable, unlike OrganizationName. The null! initializer only silences the
    /// compiler until EF Core sets the value on read.
    /// </summary>
    [Required]
    [StringLength(60)]
    public string ParentOrganizationName { get; set; } = null!;

    /// <summary>
    /// numeric(22, 2) keeps exactly two fractional digits and at most 20 integer digits, so a value
    /// of 1234.5 is held as 1234.50.
    /// </summary>
    [Column(TypeName = "numeric(22, 2)")]
    public decimal? AnnualRevenue { get; set; }

    [StringLength(2000)]
    public string? Street { get; set; }

    [StringLength(35)]
    public string? City { get; set; }

    [StringLength(256)]
    public string? State { get; set; }

    [StringLength(35)]
    public string? ZipCode { get; set; }

    [StringLength(32)]
    public string? Country { get; set; }

    public int? NumberOfEmployees { get; set; }

    [StringLength(256)]
    public string? PreferredContactMethod { get; set; }

    [StringLength(35)]
    public string? PrimaryContact { get; set; }

    [StringLength(256)]
    public string? PrimaryEmail { get; set; }

    [StringLength(256)]
    public string? PrimaryFax { get; set; }

    [StringLength(256)]
    public string? PrimaryPhone { get; set; }

    [StringLength(254)]
    public string? WebSite { get; set; }
}
