/*
 * Maps one row of active-domain-user details for Entity Framework Core as a flat record. Each row
 * holds the user's directory attributes (names, contact data, postal address, account dates), the
 * same kind of fields for the user's manager, and portal and VSA settings. The class is keyless,
 * so EF Core only materializes rows from queries, does not track them, and cannot insert, update
 * or delete them through SaveChanges. The attributes shape the model: StringLength sets each text
 * column's maximum length, and Required marks the few columns modeled as non-null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// With no key, EF Core has no identity to compare rows by, so every row read becomes its own
/// object, even when two rows are identical.
/// </summary>
[Keyless]
public class VDiscoveryActiveDomainUsersDetail
{
    /// <summary>
    /// At most 26 characters, the same width as the PartitionId of every other type in this
    /// document.
    /// </summary>
    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// Non-nullable, so a null in this column makes materialization throw instead of yielding an
    /// empty Guid.
    /// </summary>
    public Guid DetailsId { get; set; }

    /// <summary>
    /// The explicit name keeps the upper-case FK suffix of the column. numeric(26, 0) holds whole
    /// numbers of up to 26 digits, which is more than the 19 digits a long can hold, so the value
    /// is carried as decimal.
    /// </summary>
    [Column("PartnerUserFK", TypeName = "numeric(26, 0)")]
    public decimal? PartnerUserFk { get; set; }

    [StringLength(200)]
    public string? FirstName { get; set; }

    [StringLength(200)]
    public string? LastName { get; set; }

    [StringLength(100)]
    public string? DisplayName { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    [StringLength(200)]
    public string? DeliveryOfficeName { get; set; }

    [StringLength(50)]
    public string? PhoneNumber { get; set; }

    [StringLength(100)]
    public string? Email { get; set; }

    [StringLength(100)]
    public string? Street { get; set; }

    [StringLength(50)]
    public string? PostOfficeBox { get; set; }

    [StringLength(30)]
    public string? City { get; set; }

    [StringLength(30)]
    public string? State { get; set; }

    [StringLength(20)]
    public string? PostalCode { get; set; }

    [StringLength(100)]
    public string? Country { get; set; }

    [StringLength(50)]
    public string? HomePhone { get; set; }

    [StringLength(50)]
    public string? Pager { get; set; }

    [StringLength(200)]
    public string? MobilePhone { get; set; }

    [StringLength(50)]
    public string? FaxNumber { get; set; }

    [StringLength(50)]
    public string? IpPhone { get; set; }

    [StringLength(400)]
    public string? Information { get; set; }

    [StringLength(100)]
    public string? SamAccountName { get; set; }

    [StringLength(200)]
    public string? CanonicalName { get; set; }

    /// <summary>
    /// Required plus the null! initializer models the column as non-null, while letting the
    /// compiler accept the property being unset until EF Core fills it from the row.
    /// </summary>
    [Required]
    [StringLength(200)]
    public string DistinguishedName { get; set; } = null!;

    [StringLength(200)]
    public string? CommonName { get; set; }

    /// <summary>
    /// SQL datetime stores no time-zone offset, so the DateTime read here comes back without zone
    /// information, like every datetime property in this document.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? AccountExpires { get; set; }

    [StringLength(50)]
    public string? JobTitle { get; set; }

    [StringLength(50)]
    public string? Department { get; set; }

    [StringLength(100)]
    public string? Company { get; set; }

    [StringLength(256)]
    public string? NetBiosDomainName { get; set; }

    [StringLength(256)]
    public string? DnsDomainName { get; set; }

    [StringLength(200)]
    public string? Manager { get; set; }

    [StringLength(100)]
    public string? ManagerName { get; set; }

    [StringLength(200)]
    public string? ManagerOffice { get; set; }

    [StringLength(100)]
    public string? ManagerStreet { get; set; }

    [StringLength(30)]
    public string? ManagerCity { get; set; }

    [StringLength(30)]
    public string? ManagerState { get; set; }

    [StringLength(100)]
    public string? ManagerCountry { get; set; }

    [StringLength(50)]
    public string? ManagerTelephone { get; set; }

    [StringLength(50)]
    public string? ManagerFax { get; set; }

    [StringLength(100)]
    public string? ManagerEmail { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastPasswordChange { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? AdRecordCreationDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? AdRecordLastModificationDate { get; set; }

    /// <summary>
    /// A single text value of up to 2000 characters rather than a collection; any splitting into
    /// separate entries is up to the caller.
    /// </summary>
    [StringLength(2000)]
    public string? DirectReports { get; set; }

    /// <summary>
    /// A one-character text flag rather than a bool, so callers compare the stored character
    /// itself; the same holds for the other required one-character columns below.
    /// </summary>
    [Required]
    [StringLength(1)]
    public string PortalAccessEnabled { get; set; } = null!;

    [StringLength(100)]
    public string? UserId { get; set; }

    [StringLength(100)]
    public string? ContactName { get; set; }

    [StringLength(100)]
    public string? ContactEmail { get; set; }

    [StringLength(100)]
    public string? ContactPhone { get; set; }

    [Required]
    [StringLength(256)]
    public string LanguagePreferred { get; set; } = null!;

    [StringLength(100)]
    public string? AdminContact { get; set; }

    [StringLength(100)]
    public string? MachineRole { get; set; }

    [Required]
    [StringLength(1)]
    public string AutoAssignTickets { get; set; } = null!;

    [StringLength(100)]
    public string? VsaOrganizationId { get; set; }

    [StringLength(60)]
    public string? VsaOrganizationName { get; set; }

    /// <summary>
    /// Binds to the lower-case column vsaDepartment; because the name is explicit, renaming the
    /// property does not change the column it maps to.
    /// </summary>
    [Column("vsaDepartment")]
    [StringLength(100)]
    public string? VsaDepartment { get; set; }

    [Required]
    [StringLength(1)]
    public string ApproveTimesheets { get; set; } = null!;

    [Required]
    [StringLength(1)]
    public string ViewAllTickets { get; set; } = null!;

    [StringLength(100)]
    public string? TimeSheetPattern { get; set; }

    [Required]
    [StringLength(1)]
    public string IsVsaLogin { get; set; } = null!;

    [StringLength(2000)]
    public string? VsaRoles { get; set; }

    [StringLength(2000)]
    public string? VsaScopes { get; set; }

    /// <summary>
    /// Three characters wide, unlike the one-character flags around it.
    /// </summary>
    [Required]
    [StringLength(3)]
    public string ShowNotesAsTooltip { get; set; } = null!;

    [StringLength(201)]
    public string? PortalAssignment { get; set; }

    public int? PortalOnline { get; set; }

    [StringLength(1000)]
    public string? TooltipNotes { get; set; }

    /// <summary>
    /// Modeled as non-null even though it allows up to 2000 characters of text.
    /// </summary>
    [Required]
    [StringLength(2000)]
    public string LastLoggedOnto { get; set; } = null!;

    /// <summary>
    /// A numeric whole-number id of up to 26 digits, separate from the text VsaOrganizationId
    /// column above.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal? OrganizationId { get; set; }
}
