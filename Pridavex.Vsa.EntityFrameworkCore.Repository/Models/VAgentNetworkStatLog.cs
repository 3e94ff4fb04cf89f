/*
 * Network statistics per agent from a keyless source. Each row holds a LogRecordId, a log time, an
 * application name of up to 800 characters, and counts of bytes sent and received.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
[Keyless]
public partial class VAgentNetworkStatLog : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int LogRecordId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LogTime { get; set; }

    [StringLength(800)]
    public string? ApplicationName { get; set; }

    /// <summary>
    /// Byte counts are long?, so totals past int's 2,147,483,647 still fit.
    /// </summary>
    public long? BytesSent { get; set; }

    public long? BytesReceived { get; set; }
}
