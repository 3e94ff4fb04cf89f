/*
 * Gives the time a patch scan ran for an agent and machine within a partition, read as a keyless,
 * untracked EF Core row; every field, including the scan time, is nullable.
 */
using System;
using System.Dynamic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VPatchScan: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(201)]
    public string? MachineId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? ScanRunDateTime { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }
}
