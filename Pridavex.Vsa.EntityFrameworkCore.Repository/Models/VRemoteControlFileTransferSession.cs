/*
 * Describes one file or folder transfer within a remote control session as a keyless EF Core row:
 * the agent and partition, the session id, times, administrator name and address, type, status,
 * duration and date, the client endpoint address, and the transfer's time, item name, direction
 * and result. Because the type is keyless, EF Core does not merge rows that share a SessionId.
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
public class VRemoteControlFileTransferSession: IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    public Guid SessionId { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? SessionStartTime { get; set; }

    [Required]
    [StringLength(256)]
    public string RemoteControlAdministratorName { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? SessionLastActiveTime { get; set; }

    [Required]
    [StringLength(17)]
    public string SessionTypeDescription { get; set; } = null!;

    [Required]
    [StringLength(11)]
    public string SessionStatus { get; set; } = null!;

    /// <summary>
    /// SessionDuration is text, not a TimeSpan, so arithmetic on it needs parsing first.
    /// </summary>
    [StringLength(11)]
    public string? SessionDuration { get; set; }

    /// <summary>
    /// The date store type holds no time of day; SessionStartTime carries the full timestamp.
    /// </summary>
    [Column(TypeName = "date")]
    public DateTime? SessionDate { get; set; }

    [StringLength(50)]
    public string? RemoteControlAdministratorIp { get; set; }

    [StringLength(50)]
    public string? ClientEndpointIpAddress { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime TransferTime { get; set; }

    [Required]
    [StringLength(50)]
    public string TransferFileOrFolderName { get; set; } = null!;

    [Required]
    [StringLength(20)]
    public string TransferDirection { get; set; } = null!;

    [Required]
    [StringLength(10)]
    public string TransferResult { get; set; } = null!;
}
