/*
 * Represents one note attached to a service desk ticket, with the ticket's and the note's creation
 * times, time spent, and single-character flags for visibility, notification and billing. The type
 * is keyless, so EF Core only reads these rows.
 */
using System;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Microsoft.EntityFrameworkCore.Keyless]
public class VServiceDeskTicketNote : IIncidentIdContext
{
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string AssetAgentId { get; set; }
    [StringLength(26)]
    public string NoteId { get; set; }
    [StringLength(26)]
    public string TicketId { get; set; }
    [Required]
    [StringLength(100)]
    public string TicketNumber { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? IncidentCreationDateTime { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? NoteCreationDateTime { get; set; }
    [StringLength(100)]
    public string UserReference { get; set; }
    [StringLength(100)]
    public string Task { get; set; }
    /// <summary>
    /// Time spent appears twice, as Minutes (a nullable int) and Hours (a decimal). Nothing here
    /// links the two, so either can be null on its own.
    /// </summary>
    public int? Minutes { get; set; }
    /// <summary>
    /// numeric(22, 4) keeps four decimal places, e.g. 1.2500 hours, and up to 18 digits before the
    /// point.
    /// </summary>
    [Column(TypeName = "numeric(22, 4)")]
    public decimal? Hours { get; set; }
    public string Note { get; set; }
    [StringLength(1)]
    public string IsHidden { get; set; }
    [StringLength(1)]
    public string IsSuppressNotification { get; set; }
    [StringLength(1)]
    public string IsBillable { get; set; }
    [StringLength(100)]
    public string ResourceType { get; set; }
}
