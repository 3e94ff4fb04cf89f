/*
 * Maps one LAN Watch network row as a keyless EF Core type that implements IAgentIdContext. A row
 * holds the network's identity and organization, scan status and progress, gateway and subnet
 * data, scan dates, counts of devices, assets and agents, and address-range fields such as Cidr,
 * NetworkPrefix and MaxAddressCount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDiscoveryLanWatchNetwork : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// A non-nullable decimal of up to 26 whole digits; a null column makes materialization throw.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal NetworkId { get; set; }

    [StringLength(200)]
    public string? NetworkName { get; set; }

    /// <summary>
    /// A real bool, read from a bit-style column, unlike the one-character text flags used
    /// elsewhere in this document.
    /// </summary>
    public bool IgnoreFlag { get; set; }

    /// <summary>
    /// Text up to 100 characters here, while the user detail type stores its OrganizationId as a
    /// numeric(26, 0) decimal.
    /// </summary>
    [StringLength(100)]
    public string? OrganizationId { get; set; }

    [StringLength(60)]
    public string? OrganizationName { get; set; }

    [StringLength(21)]
    public string? Status { get; set; }

    /// <summary>
    /// Required and at most four characters, separate from the nullable Status column above.
    /// </summary>
    [Required]
    [StringLength(4)]
    public string NetStat { get; set; } = null!;

    public int? ScanProgress { get; set; }

    [StringLength(20)]
    public string? DefaultGateway { get; set; }

    [StringLength(20)]
    public string? SubnetMask { get; set; }

    [StringLength(40)]
    public string? ExternalGateway { get; set; }

    [StringLength(100)]
    public string? DomainWorkgroup { get; set; }

    [Required]
    [StringLength(1)]
    public string IsManual { get; set; } = null!;

    /// <summary>
    /// Typed datetime here, whereas the probe type keeps its scan dates as text.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? NextScanDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastScanDate { get; set; }

    /// <summary>
    /// Non-nullable, unlike the nullable count columns that follow it, so a null value in this
    /// column makes materialization throw.
    /// </summary>
    public int AlertsActive { get; set; }

    public int? NumDevices { get; set; }

    public int? SumAssets { get; set; }

    public int? NumComputerAgents { get; set; }

    [StringLength(100)]
    public string? Cidr { get; set; }

    [StringLength(400)]
    public string? IpScanRange { get; set; }

    [StringLength(100)]
    public string? NmapMask { get; set; }

    [StringLength(10)]
    public string? NetworkPrefix { get; set; }

    /// <summary>
    /// numeric(19, 0) allows whole numbers of up to 19 digits, held as decimal.
    /// </summary>
    [Column(TypeName = "numeric(19, 0)")]
    public decimal? MaxAddressCount { get; set; }

    [StringLength(20)]
    public string? ConnectionGatewayIp { get; set; }

    /// <summary>
    /// A whole number of up to 30 digits, stored separately from the text ConnectionGatewayIp
    /// column.
    /// </summary>
    [Column(TypeName = "decimal(30, 0)")]
    public decimal? ConnectionGatewayIpSort { get; set; }
}
