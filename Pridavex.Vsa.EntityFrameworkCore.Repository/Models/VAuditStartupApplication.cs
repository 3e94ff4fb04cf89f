/*
 * Keyless row for a startup entry on an agent. It holds a Required name, a Required command of up
 * to 1024 characters and an optional UserName that may be null.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditStartupApplication : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string? ApplicationName { get; set; }

    [Required]
    [StringLength(1024)]
    public string? ApplicationCommand { get; set; }

    [StringLength(100)]
    public string? UserName { get; set; }
}
