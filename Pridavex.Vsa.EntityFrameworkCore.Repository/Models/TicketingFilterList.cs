/*
 * Maps the keyless ReportCenter.TicketingFilterList table, whose rows pair a ReportSessionId with
 * a numeric ticket id. Being keyless, EF Core can query these rows but not insert, update or
 * delete them through tracking.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
[Table("TicketingFilterList", Schema = "ReportCenter")]
public partial class TicketingFilterList
{
    [Column(TypeName = "numeric(26, 0)")]
    public decimal Id { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal ReportSessionId { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal TicketId { get; set; }
}
