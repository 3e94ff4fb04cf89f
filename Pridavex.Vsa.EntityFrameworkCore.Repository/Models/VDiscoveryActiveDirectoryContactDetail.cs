/*
 * Keyless, read-only EF Core row holding the contact details of one Active Directory entry within
 * a partition. Unlike the agent-scoped rows, it has no AgentId and does not implement
 * VsaFilterContext.IAgentIdContext, so only PartitionId scopes it. Every text field carries a
 * StringLength cap, which sets the model's maximum column length and is checked by DataAnnotations
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryContactDetail
    {
        /// <summary>
        /// DetailId is a non-nullable Guid, so each row is expected to carry a value. The type is
        /// still keyless, and EF Core does not treat this field as a key.
        /// </summary>
        public System.Guid DetailId { get; set; }
        [StringLength(26)]
        public string PartitionId { get; set; }
        [StringLength(200)]
        public string FirstName { get; set; }
        [StringLength(100)]
        public string LastName { get; set; }
        [StringLength(500)]
        public string Description { get; set; }
        [StringLength(100)]
        public string DisplayName { get; set; }
        [StringLength(200)]
        public string DeliveryOfficeName { get; set; }
        [StringLength(100)]
        public string Phone { get; set; }
        [StringLength(100)]
        public string Email { get; set; }
        [StringLength(100)]
        public string Street { get; set; }
        [StringLength(50)]
        public string PostBox { get; set; }
        [StringLength(30)]
        public string City { get; set; }
        [StringLength(30)]
        public string State { get; set; }
        [StringLength(20)]
        public string PostalCode { get; set; }
        [StringLength(100)]
        public string Country { get; set; }
        [StringLength(50)]
        public string HomePhone { get; set; }
        [StringLength(50)]
        public string Pager { get; set; }
        [StringLength(200)]
        public string MobilePhone { get; set; }
        [StringLength(50)]
        public string IpPhone { get; set; }
        [StringLength(400)]
        public string Information { get; set; }
        [StringLength(100)]
        public string FaxNumber { get; set; }
        [StringLength(200)]
        public string CanonicalName { get; set; }
        /// <summary>
        /// DistinguishedName is the only Required text field here, so validation rejects a null,
        /// empty or whitespace value for it alone.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string DistinguishedName { get; set; }
        [StringLength(200)]
        public string CommonName { get; set; }
        [StringLength(100)]
        public string JobTitle { get; set; }
        [StringLength(200)]
        public string Department { get; set; }
        [StringLength(100)]
        public string Company { get; set; }
        [StringLength(200)]
        public string Manager { get; set; }
        /// <summary>
        /// Column maps CreatedInAd to the database column CreatedInAD, whose casing differs, and
        /// sets its type to datetime.
        /// </summary>
        [Column("CreatedInAD", TypeName = "datetime")]
        public System.DateTime? CreatedInAd { get; set; }
        [Column(TypeName = "datetime")]
        public System.DateTime? AdRecordLastModificationDate { get; set; }
        [StringLength(2000)]
        public string DirectReports { get; set; }
        [StringLength(256)]
        public string BiosDomainName { get; set; }
        [StringLength(256)]
        public string DnsDomainName { get; set; }

    }
}
