/*
 * Maps the keyless ReportCenter.OrganizationFilterList table, whose rows pair a ReportSessionId
 * with an org id. The IX_ReportSessionId index supports fetching all rows of one report session.
 * Being keyless, the rows are query-only in EF Core.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
[Table("OrganizationFilterList", Schema = "ReportCenter")]
[Index("ReportSessionId", Name = "IX_ReportSessionId")]
public partial class OrganizationFilterList
{
    [Column(TypeName = "numeric(26, 0)")]
    public decimal Id { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal ReportSessionId { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public string? OrgId { get; set; }
}
