/*
 * Describes one full service desk ticket row as EF Core reads it. The row holds identifiers,
 * classification, submitter and contact details, assignment, a set of nullable timestamps and an
 * archive flag. The type is keyless, so EF Core only queries it and never tracks or saves its
 * instances. Its attributes therefore describe the column shapes, not rules enforced on write.
 */
using System;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Microsoft.EntityFrameworkCore.Keyless]
public class VServiceDeskTicket : IIncidentIdContext
{
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string AssetAgentId { get; set; }
    [StringLength(100)]
    public string AssetMachineGroupName { get; set; }
    [StringLength(26)]
    public string TicketId { get; set; }
    /// <summary>
    /// TicketNumber and SubmitterType are the two Required strings here, so EF Core models both as
    /// non-nullable; every other text column may be null.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string TicketNumber { get; set; }
    [StringLength(100)]
    public string ServiceDesk { get; set; }
    [StringLength(256)]
    public string Summary { get; set; }
    [StringLength(100)]
    public string Status { get; set; }
    [StringLength(100)]
    public string Stage { get; set; }
    [StringLength(100)]
    public string Priority { get; set; }
    [StringLength(100)]
    public string Severity { get; set; }
    [StringLength(1000)]
    public string Category { get; set; }
    [StringLength(100)]
    public string Resolution { get; set; }
    /// <summary>
    /// Without StringLength, EF Core leaves this length unbounded, and the same holds for
    /// Description further down.
    /// </summary>
    public string ResolutionDescription { get; set; }
    [Required]
    [StringLength(256)]
    public string SubmitterType { get; set; }
    [StringLength(100)]
    public string SubmitterName { get; set; }
    [StringLength(1000)]
    public string SubmitterEmail { get; set; }
    [StringLength(100)]
    public string SubmitterPhone { get; set; }
    [StringLength(35)]
    public string ContactName { get; set; }
    [StringLength(256)]
    public string ContactEmail { get; set; }
    [StringLength(256)]
    public string ContactPhone { get; set; }
    [StringLength(100)]
    public string Assignee { get; set; }
    [StringLength(100)]
    public string Owner { get; set; }
    [StringLength(60)]
    public string Organization { get; set; }
    /// <summary>
    /// The SQL Server datetime type rounds times to about 3 milliseconds and has a narrower range
    /// than DateTime, so DateTime.MinValue or sub-millisecond values do not round-trip unchanged.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? CreationDateTime { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ModificationDateTime { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ClosedDateTime { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? DueDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ProjectedDate { get; set; }
    [StringLength(100)]
    public string LockedBy { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LockedOnDateTime { get; set; }
    [StringLength(50)]
    public string SourceType { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? LastPublicUpdateDate { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? ResolutionDate { get; set; }
    [StringLength(100)]
    public string Policy { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// This is a single-character text flag, not a bool, so callers compare the raw string; it can
    /// also be null because it is not Required.
    /// </summary>
    [StringLength(1)]
    public string IsArchived { get; set; }
}
