/*
 * Gives a per-ticket summary row with status, people, category, key dates, closure and SLA flags
 * and total hours. EF Core reads it as a keyless type.
 */
using System;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Microsoft.EntityFrameworkCore.Keyless]
public class VServiceDeskTicketSummary : IIncidentIdContext
{
    [StringLength(26)]
    public string AssetAgentId { get; set; }
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string TicketId { get; set; }
    [Required]
    [StringLength(100)]
    public string TicketNumber { get; set; }
    [StringLength(100)]
    public string Status { get; set; }
    [StringLength(100)]
    public string Submitter { get; set; }
    [StringLength(35)]
    public string Staff { get; set; }
    [StringLength(100)]
    public string Priority { get; set; }
    [StringLength(1000)]
    public string Category { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? CreationDateTime { get; set; }
    /// <summary>
    /// This column is mapped to SQL date, so only the day survives: a creation at 14:35 reads back
    /// as that day at midnight, while CreationDateTime keeps the time.
    /// </summary>
    [Column(TypeName = "date")]
    public DateTime? CreationDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? DueDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ClosedDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastEditDate { get; set; }
    /// <summary>
    /// Required one-character flags such as this one and IsSlaBreached are non-nullable in the EF
    /// model, unlike IsArchived, which may be null.
    /// </summary>
    [Required]
    [StringLength(1)]
    public string IsClosed { get; set; }
    [StringLength(100)]
    public string Sla { get; set; }
    [Required]
    [StringLength(1)]
    public string IsSlaBreached { get; set; }
    /// <summary>
    /// TicketTotalHours is a double rather than a decimal, so summed hours can carry binary
    /// rounding; for example, 0.1 + 0.2 is not exactly 0.3.
    /// </summary>
    public double? TicketTotalHours { get; set; }
    [StringLength(1)]
    public string IsArchived { get; set; }
    [StringLength(100)]
    public string Assignee { get; set; }
    [StringLength(60)]
    public string Organization { get; set; }
}
