/*
 * Keyless rows of procedure status per agent, each with a procedure id and name, last execution
 * time, last status text of up to 1000 characters and the acting user. It implements
 * IAgentIdContext, unlike the two approval types, which have no AgentId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentProcedureStatus : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(260)]
    public string? ProcedureName { get; set; }

    public int ProcedureId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastExecutionDateTime { get; set; }

    [StringLength(1000)]
    public string? LastExecutionStatus { get; set; }

    [StringLength(100)]
    public string? ActionUser { get; set; }
}
