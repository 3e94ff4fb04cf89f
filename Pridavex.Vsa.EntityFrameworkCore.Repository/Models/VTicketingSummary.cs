/*
 * Maps one keyless ticket summary row with assignment, dates, status, priority, SLA, hours worked
 * and requester contact fields. The class implements VsaFilterContext.ILegacyTicketIdContext.
 */
#nullable enable
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VTicketingSummary : VsaFilterContext.ILegacyTicketIdContext
{
    public int TicketId { get; set; }

    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(256)]
    public string TicketSummary { get; set; } = null!;

    [StringLength(100)]
    public string? Assignee { get; set; }

    [StringLength(100)]
    public string? CreatedBy { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? DueDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastModificationDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? ResolutionDate { get; set; }

    /// <summary>
    /// A second non-nullable integer id alongside TicketId; a null in either column makes reading
    /// the row fail.
    /// </summary>
    public int TicketInternalId { get; set; }

    [StringLength(50)]
    public string? Status { get; set; }

    [StringLength(50)]
    public string? Priority { get; set; }

    /// <summary>
    /// The property is named Sla but maps to the column SLA. Renaming the property keeps the
    /// mapping, while changing the attribute's name breaks it.
    /// </summary>
    [Column("SLA")]
    [StringLength(50)]
    public string? Sla { get; set; }

    [StringLength(50)]
    public string? DispatchTech { get; set; }

    [StringLength(50)]
    public string? Approved { get; set; }

    /// <summary>
    /// numeric(15, 4) keeps four fractional digits and at most 11 digits before the point, so 1.5
    /// hours is held as 1.5000.
    /// </summary>
    [Column(TypeName = "numeric(15, 4)")]
    public decimal? HoursWorked { get; set; }

    [Required]
    [StringLength(50)]
    public string Category { get; set; } = null!;

    [StringLength(100)]
    public string? UserName { get; set; }

    [StringLength(200)]
    public string? UserEmail { get; set; }

    [StringLength(100)]
    public string? UserPhone { get; set; }
}
