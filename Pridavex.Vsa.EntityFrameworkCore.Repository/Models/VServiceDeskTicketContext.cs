/*
 * Holds a slimmer ticket projection with ids, summary, stage, category, people fields and a
 * creation date, which EF Core reads as a keyless type and never saves back.
 */
using System;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Microsoft.EntityFrameworkCore.Keyless]
public class VServiceDeskTicketContext : IIncidentIdContext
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
    [StringLength(256)]
    public string Summary { get; set; }
    /// <summary>
    /// Status is a non-nullable int here, unlike the text Status on VServiceDeskTicket, so values
    /// can't be copied between the two without a mapping. A NULL status also can't be read into it.
    /// </summary>
    public int Status { get; set; }
    [StringLength(100)]
    public string Stage { get; set; }
    [StringLength(1000)]
    public string Category { get; set; }
    [StringLength(100)]
    public string Organization { get; set; }
    [StringLength(100)]
    public string Assignee { get; set; }
    [StringLength(100)]
    public string Submitter { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }
    [StringLength(1)]
    public string IsArchived { get; set; }
}
