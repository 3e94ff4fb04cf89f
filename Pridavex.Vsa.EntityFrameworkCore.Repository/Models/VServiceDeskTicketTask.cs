/*
 * Describes one task within a service desk ticket. The row holds the task's number, sequence,
 * type, estimate, billing flag, nullable milestone dates, completion percentage and status. EF
 * Core reads it as a keyless type.
 */
using System;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Microsoft.EntityFrameworkCore.Keyless]
public class VServiceDeskTicketTask : IIncidentIdContext
{
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string TicketId { get; set; }
    [Required]
    [StringLength(100)]
    public string TicketNumber { get; set; }
    /// <summary>
    /// numeric(26, 0) holds whole numbers of up to 26 digits, beyond the 19 a long can hold, so
    /// TaskId is a decimal. It is non-nullable, so a NULL can't be read into it.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal TaskId { get; set; }
    [Required]
    [StringLength(100)]
    public string TaskNumber { get; set; }
    [Required]
    [StringLength(256)]
    public string Summary { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// TaskSequence is a non-nullable int, and this type applies no ordering, so any sort by it
    /// must come from the query.
    /// </summary>
    public int TaskSequence { get; set; }
    [StringLength(100)]
    public string TaskType { get; set; }
    [Column(TypeName = "numeric(22, 4)")]
    public decimal? EstimateHours { get; set; }
    [StringLength(1)]
    public string IsBillable { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? StartDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? EndDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? UpdateDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? FollowupDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? CompletionDate { get; set; }
    public int? PercentComplete { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ApprovalDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? PromiseDate { get; set; }
    [StringLength(100)]
    public string TaskStatus { get; set; }
}
