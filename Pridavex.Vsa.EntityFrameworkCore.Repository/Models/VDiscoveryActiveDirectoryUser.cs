/*
 * Keyless, read-only EF Core row combining a user's portal and admin settings with their Active
 * Directory attributes and domain identifiers within a partition. It has no AgentId and does not
 * implement VsaFilterContext.IAgentIdContext, so agent-scoped filtering through that interface
 * does not reach it. Several identifiers use numeric(26, 0) columns mapped to nullable decimal,
 * while others are nullable Guids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryUser
    {
        [StringLength(26)]
        public string PartitionId { get; set; }
        public int? AdminId { get; set; }
        [StringLength(100)]
        public string UserName { get; set; }
        [StringLength(100)]
        public string AdminEmail { get; set; }
        [StringLength(100)]
        public string FirstName { get; set; }
        [StringLength(100)]
        public string LastName { get; set; }
        /// <summary>
        /// Lastlogin, like the other dates on this row, is a nullable SQL Server datetime.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime? Lastlogin { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? CreationDate { get; set; }
        public int? UserPolicy { get; set; }
        /// <summary>
        /// AutoPortal is the only Required field, so validation accepts exactly one character for
        /// it. The other one-character flags, such as VsaLogin, PortalLogin and IsAccountEnabled,
        /// may be null.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string AutoPortal { get; set; }
        public System.Guid? UserId { get; set; }
        /// <summary>
        /// numeric(26, 0) holds whole numbers of up to 26 digits, which fit in a decimal. For
        /// example, a stored 12345 loads as 12345m with no fractional part.
        /// </summary>
        [Column(TypeName = "numeric(26, 0)")]
        public decimal? StaffId { get; set; }
        /// <summary>
        /// Column maps PartnerUserFk to the database column PartnerUserFK and fixes its numeric(26,
        /// 0) type.
        /// </summary>
        [Column("PartnerUserFK", TypeName = "numeric(26, 0)")]
        public decimal? PartnerUserFk { get; set; }
        [StringLength(50)]
        public string PhoneNumber { get; set; }
        [StringLength(100)]
        public string Email { get; set; }
        [StringLength(30)]
        public string City { get; set; }
        [StringLength(100)]
        public string Country { get; set; }
        [StringLength(200)]
        public string CanonicalName { get; set; }
        [StringLength(200)]
        public string DistinguishedName { get; set; }
        [StringLength(200)]
        public string CommonName { get; set; }
        [StringLength(100)]
        public string SamAccountName { get; set; }
        /// <summary>
        /// Cn is read from the column CN. It is separate from CommonName, and both are capped at
        /// 200 characters.
        /// </summary>
        [Column("CN")]
        [StringLength(200)]
        public string Cn { get; set; }
        [StringLength(1)]
        public string IsAccountEnabled { get; set; }
        [StringLength(256)]
        public string NetBiosDomainName { get; set; }
        [StringLength(256)]
        public string DnsDomainName { get; set; }
        [StringLength(100)]
        public string VsaOrganization { get; set; }
        [StringLength(100)]
        public string VsaDepartment { get; set; }
        [StringLength(201)]
        public string DisplayName { get; set; }
        [Column(TypeName = "numeric(26, 0)")]
        public decimal? DomainId { get; set; }
        /// <summary>
        /// DomainGuid and UserId are nullable Guids, unlike the non-nullable Guid fields on the
        /// contact and audit log rows.
        /// </summary>
        public System.Guid? DomainGuid { get; set; }
        [StringLength(100)]
        public string AdminUserName { get; set; }
        [StringLength(100)]
        public string AdminPassword { get; set; }
        [Column(TypeName = "numeric(26, 0)")]
        public decimal? ActiveAgentId { get; set; }
        [StringLength(1)]
        public string VsaLogin { get; set; }
        [StringLength(1)]
        public string PortalLogin { get; set; }
        [StringLength(100)]
        public string LoginName { get; set; }
        [Column(TypeName = "numeric(26, 0)")]
        public decimal? PortalAgentId { get; set; }
        [StringLength(200)]
        public string Supervisor { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? AccountExpires { get; set; }
        public int? ActiveAgentOnline { get; set; }
        [StringLength(201)]
        public string PortalAssignment { get; set; }
        [Column(TypeName = "numeric(26, 0)")]
        public decimal? OrganizationId { get; set; }

    }
}
