using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// Keyless; one row per custom field per agent.
/// </summary>
[Keyless]
public class VAuditMachineCustomField : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string? FieldName { get; set; }

    [StringLength(2048)]
    public string? FieldValue { get; set; }

    /// <summary>
    /// Holds the type name as text, to match FieldType in the definition view.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string? FieldType { get; set; }
}
