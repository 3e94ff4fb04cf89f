/*
 * Maps the keyless ReportCenter.IncidentsFilterList table, whose rows pair a ReportSessionId with
 * an incident id. Being keyless, the rows can be queried through EF Core but not tracked for
 * insert, update or delete.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
[Table("IncidentsFilterList", Schema = "ReportCenter")]
public partial class IncidentsFilterList
{
    [Column(TypeName = "numeric(26, 0)")]
    public decimal Id { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal ReportSessionId { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public string? IncidentId { get; set; }
}
