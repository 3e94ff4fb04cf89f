/*
 * Maps the keyless ReportCenter.MachineFilterList table, whose rows pair a ReportSessionId with an
 * agent guid. Being keyless, EF Core can only query these rows, not track changes to them.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
[Table("MachineFilterList", Schema = "ReportCenter")]
public partial class MachineFilterList
{
    [Column(TypeName = "numeric(26, 0)")]
    public decimal Id { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal ReportSessionId { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public string? AgentGuid { get; set; }
}
