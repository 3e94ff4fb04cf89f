/*
 * Shapes one keyless row for an installed program on an agent, read through EF Core and never
 * saved back. Each string is capped by its StringLength in the model.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditAddRemoveProgram : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(260)]
    public string? DisplayName { get; set; }

    [StringLength(100)]
    public string? EmailAddress { get; set; }

    [StringLength(516)]
    public string? UninstallString { get; set; }
}
