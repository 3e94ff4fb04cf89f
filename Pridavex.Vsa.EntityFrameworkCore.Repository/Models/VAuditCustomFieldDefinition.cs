/*
 * Lists custom audit field definitions as keyless EF Core rows, and unlike the agent rows it
 * carries no AgentId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditCustomFieldDefinition
{
    /// <summary>
    /// numeric(26, 0) holds whole numbers of up to 26 digits, which fits within decimal's range.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal FieldId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string? FieldName { get; set; }

    [Required]
    [StringLength(100)]
    public string? FieldType { get; set; }

    public int Sequense { get; set; }
}
