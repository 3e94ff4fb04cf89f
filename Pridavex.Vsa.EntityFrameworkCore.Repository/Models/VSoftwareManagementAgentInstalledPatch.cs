/*
 * Records one patch installed on an agent, with the patch name and installation time, read by EF
 * Core as a keyless type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VSoftwareManagementAgentInstalledPatch : IAgentIdContext {
    [StringLength(26)]
    public string AgentId { get; set; }
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(4000)]
    public string PatchName { get; set; }
    /// <summary>
    /// InstallationDate is a non-nullable DateTime, so a row with a NULL installation date can't be
    /// materialized.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime InstallationDate { get; set; }
}
