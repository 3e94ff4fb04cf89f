/*
 * Keyless rows with partition, procedure id and name, the required ModifiedBy name and a
 * ModificationDate. The shape matches VAgentProcedureApprovalHistory except for these last two
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public partial class VAgentProcedurePendingApproval
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int ProcedureId { get; set; }

    [StringLength(260)]
    public string? ProcedureName { get; set; }

    [Required]
    [StringLength(100)]
    public string ModifiedBy { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? ModificationDate { get; set; }
}
