/*
 * Keyless agent log rows, each holding a nullable timestamp and a logged-event text of up to 1000
 * characters. Each row is tagged with AgentId and PartitionId through IAgentIdContext.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentLog : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? EventDateTime { get; set; }

    [StringLength(1000)]
    public string? LoggedEvent { get; set; }
}
