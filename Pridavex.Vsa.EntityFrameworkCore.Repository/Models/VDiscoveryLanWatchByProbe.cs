/*
 * Maps one row of LAN Watch data per probe machine as a keyless EF Core type that implements
 * IAgentIdContext. A row holds the agent's display and login state, network addressing, operating
 * system, network name, IP ranges, SNMP setting, and scan status and dates. The scan dates are
 * stored as text, unlike the datetime scan dates of the network type that follows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDiscoveryLanWatchByProbe : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(201)]
    public string? DisplayName { get; set; }

    public int? TimezoneOffset { get; set; }

    /// <summary>
    /// A byte from 0 to 255 rather than a bool, so callers test the number itself.
    /// </summary>
    public byte ShowTooltip { get; set; }

    [StringLength(100)]
    public string? CurrentLogin { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? TransitionTime { get; set; }

    public int? Online { get; set; }

    /// <summary>
    /// Required here, while the same-named column in the user detail type is nullable.
    /// </summary>
    [Required]
    [StringLength(1000)]
    public string TooltipNotes { get; set; } = null!;

    [StringLength(20)]
    public string? IpAddress { get; set; }

    [StringLength(20)]
    public string? SubnetMask { get; set; }

    [StringLength(20)]
    public string? DefaultGateway { get; set; }

    [StringLength(20)]
    public string? ConnectionGatewayIp { get; set; }

    [StringLength(8)]
    public string? OsType { get; set; }

    [StringLength(150)]
    public string? OsInfo { get; set; }

    [StringLength(40)]
    public string? MacAddress { get; set; }

    [StringLength(200)]
    public string? NetworkName { get; set; }

    [StringLength(400)]
    public string? IpRange { get; set; }

    /// <summary>
    /// Required, while IpRange above is nullable; both are up to 400 characters wide.
    /// </summary>
    [Required]
    [StringLength(400)]
    public string IpExRange { get; set; } = null!;

    [StringLength(3)]
    public string? IsSnmpEnabled { get; set; }

    [StringLength(21)]
    public string? ScanStatus { get; set; }

    /// <summary>
    /// Text of at most 19 characters, not a DateTime, so comparing or sorting these values is
    /// textual and any parsing is left to the caller; the same applies to LastScanDate.
    /// </summary>
    [StringLength(19)]
    public string? NextScanDate { get; set; }

    [StringLength(19)]
    public string? LastScanDate { get; set; }

    [Column(TypeName = "decimal(30, 0)")]
    public decimal? IpSort { get; set; }
}
