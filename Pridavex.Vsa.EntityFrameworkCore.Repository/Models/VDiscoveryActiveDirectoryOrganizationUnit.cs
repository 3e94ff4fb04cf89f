/*
 * Keyless EF Core row giving counts of users, computers, Contracts and groups for one
 * organizational unit in a partition.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS1591

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Microsoft.EntityFrameworkCore.Keyless]
    public class VDiscoveryActiveDirectoryOrganizationUnit
    {
        [StringLength(26)]
        public string PartitionId { get; set; }
        /// <summary>
        /// Required means validation rejects a null or blank DistinguishedName, and StringLength
        /// caps it at 200 characters.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string DistinguishedName { get; set; }
        public int? Users { get; set; }
        public int? Computers { get; set; }
        public int? Contracts { get; set; }
        public int? Groups { get; set; }

    }
}
