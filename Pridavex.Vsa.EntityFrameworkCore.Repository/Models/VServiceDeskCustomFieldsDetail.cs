/*
 * Gives one custom field of a service desk ticket, with its order, caption, name, value, type and
 * default, together with the ticket's id, number and summary, as a keyless EF Core row that
 * implements IIncidentIdContext.
 */
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VServiceDeskCustomFieldsDetail: IIncidentIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int? CustomFieldOrder { get; set; }

    [StringLength(100)]
    public string? CustomFieldCaption { get; set; }

    [StringLength(100)]
    public string? CustomFieldName { get; set; }

    [StringLength(100)]
    public string? CustomFieldValue { get; set; }

    [StringLength(256)]
    public string? CustomFieldType { get; set; }

    /// <summary>
    /// CustomFieldDefaultValue has no StringLength, so no maximum length is set, whereas
    /// CustomFieldValue is capped at 100 characters.
    /// </summary>
    public string? CustomFieldDefaultValue { get; set; }

    [StringLength(26)]
    public string? TicketId { get; set; }

    [Required]
    [StringLength(100)]
    public string TicketNumber { get; set; } = null!;

    [StringLength(256)]
    public string? Summary { get; set; }
}
