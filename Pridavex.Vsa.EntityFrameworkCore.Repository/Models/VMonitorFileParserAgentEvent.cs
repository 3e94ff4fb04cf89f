/*
 * Holds one event raised by a log file parser for an agent: the event times, parsed message,
 * parameter name and custom message, plus the parser's id, name, description, parsed path and
 * input and output templates. Its template fields have the same names and 1000-character limits as
 * those in VMonitorParserAgentAssignment.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models
{
    [Keyless]
    public class VMonitorFileParserAgentEvent : IAgentIdContext
    {
        [StringLength(26)]
        public string AgentId { get; set; }
        
        [StringLength(26)]
        public string PartitionId { get; set; }
        
        public int LogEventId { get; set; }
        
        /// <summary>
        /// EventUtcTime is required; EventAgentTime below may be null.
        /// </summary>
        [Column(TypeName = "datetime")]
        public System.DateTime EventUtcTime { get; set; }
        
        [Column(TypeName = "datetime")]
        public System.DateTime? EventAgentTime { get; set; }
        
        /// <summary>
        /// ParsedMessage is required, and at up to 3000 characters it is the longest text field in
        /// this type.
        /// </summary>
        [Required]
        [StringLength(3000)]
        public string ParsedMessage { get; set; }
        
        [Required]
        [StringLength(50)]
        public string ParameterName { get; set; }
        
        /// <summary>
        /// A non-nullable int, so every event names the parser that produced it.
        /// </summary>
        public int FileParserId { get; set; }
        
        [Required]
        [StringLength(260)]
        public string CustomMessage { get; set; }
        
        [Required]
        [StringLength(100)]
        public string FileParserName { get; set; }
        
        [StringLength(500)]
        public string FileParserDescription { get; set; }
        
        /// <summary>
        /// ParsedPath and CustomMessage both allow up to 260 characters and must not be empty.
        /// </summary>
        [Required]
        [StringLength(260)]
        public string ParsedPath { get; set; }
        
        [StringLength(1000)]
        public string ParserInputTemplate { get; set; }
        
        [StringLength(1000)]
        public string ParserOutputTemplate { get; set; }
    }
}
