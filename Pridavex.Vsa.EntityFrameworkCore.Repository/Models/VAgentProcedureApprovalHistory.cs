/*
 * Keyless rows with partition, procedure id and name, the required ApprovedBy name and the
 * ApprovedDate. Unlike the agent view types it has no AgentId and does not implement
 * IAgentIdContext.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public partial class VAgentProcedureApprovalHistory
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int ProcedureId { get; set; }

    [StringLength(260)]
    public string? ProcedureName { get; set; }

    [Required]
    [StringLength(100)]
    public string ApprovedBy { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? ApprovedDate { get; set; }
}
