/*
 * Holds a ticket row with its created, due and resolution times and its agent, organization and
 * partition ids, read as a keyless entity. It has an AgentId but does not implement
 * IAgentIdContext, so code written against that interface cannot accept it.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VLegacyLegacyTicket
    {
        public int Id { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? CreatedDateTime { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? DueDateTime { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? ResolutionDateTime { get; set; }
        
        [StringLength(26)]
        public string AgentId { get; set; }
        
        /// <summary>
        /// numeric(26, 0) holds whole numbers of up to 26 digits. That is more than a long can hold
        /// (19 digits), so it maps to decimal, which fits about 28 digits.
        /// </summary>
        [Column(TypeName = "numeric(26, 0)")]
        public decimal? OrganizationId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
    }
}
