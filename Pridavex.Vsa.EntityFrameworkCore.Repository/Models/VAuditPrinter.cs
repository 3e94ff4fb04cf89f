/*
 * Maps one keyless printer row per agent, with name, port and model as nullable strings of up to
 * 100 characters each. EF Core reads these rows without tracking them.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditPrinter : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(100)]
    public string? PrinterName { get; set; }

    [StringLength(100)]
    public string? PortName { get; set; }

    [StringLength(100)]
    public string? PrinterModel { get; set; }
}
