/*
 * Holds a per-agent patch summary read through EF Core as a keyless, untracked row: counts of
 * missing patches by approval outcome, installed, pending, failed and total counts, integer flags
 * for reboot and policy state, the last scan time and a status text.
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
public class VPatch: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int MissingApproved { get; set; }

    public int MissingDenied { get; set; }

    public int MissingManual { get; set; }

    /// <summary>
    /// MissingTotal is the only nullable count; a NULL stays null here, whereas a non-nullable int
    /// property would make materialization throw.
    /// </summary>
    public int? MissingTotal { get; set; }

    public int Installed { get; set; }

    public int Pending { get; set; }

    public int Failed { get; set; }

    public int Total { get; set; }

    public int IsRebootPending { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime LastScanDateTime { get; set; }

    public int IsInPolicy { get; set; }

    public int PolicyStatus { get; set; }

    public int IsNoPolicyAssigned { get; set; }

    public int IsOutOfCompliance { get; set; }

    [Required]
    [StringLength(26)]
    public string PatchStatus { get; set; } = null!;
}
