/*
 * Links an agent to a log parser, with the parser's name, description, path and input and output
 * templates as text.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorParserAgentAssignment : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        [Required]
        [StringLength(100)]
        public string ParserName { get; set; }
        
        [StringLength(500)]
        public string ParserDescription { get; set; }
        
        /// <summary>
        /// ParserPath is required and limited to 260 characters; a longer path fails validation.
        /// </summary>
        [Required]
        [StringLength(260)]
        public string ParserPath { get; set; }
        
        /// <summary>
        /// Both templates are optional, with up to 1000 characters each.
        /// </summary>
        [StringLength(1000)]
        public string ParserInputTemplate { get; set; }
        
        [StringLength(1000)]
        public string ParserOutputTemplate { get; set; }
    }
}
