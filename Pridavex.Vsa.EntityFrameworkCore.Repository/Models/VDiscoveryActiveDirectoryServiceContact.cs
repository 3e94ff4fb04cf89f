/*
 * Keyless, read-only EF Core row for one service contact in a partition. It carries staff,
 * organization and department names, email and phone details, and the DNS and NetBIOS domain
 * names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryServiceContact
    {
        [StringLength(26)]
        public string PartitionId { get; set; }
        /// <summary>
        /// Non-nullable Guid for the contact, which EF Core does not treat as a key on this keyless
        /// type.
        /// </summary>
        public System.Guid ContactId { get; set; }
        [StringLength(200)]
        public string CanonicalName { get; set; }
        [StringLength(35)]
        public string StaffFullName { get; set; }
        /// <summary>
        /// OrganizationName and DepartmentName are Required, so validation rejects null or blank
        /// values for them, while the other contact fields may be empty.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string OrganizationName { get; set; }
        [Required]
        [StringLength(100)]
        public string DepartmentName { get; set; }
        [StringLength(100)]
        public string EmailAddress { get; set; }
        [StringLength(100)]
        public string PhoneNumber { get; set; }
        [StringLength(200)]
        public string MobilePhoneNumber { get; set; }
        [StringLength(256)]
        public string DnsDomainName { get; set; }
        [StringLength(256)]
        public string NetBiosDomainName { get; set; }

    }
}
