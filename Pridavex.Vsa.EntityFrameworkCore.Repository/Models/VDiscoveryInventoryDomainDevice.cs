/*
 * Maps one device found in a domain as a keyless EF Core type that is read only through queries. A
 * row holds the name and domain, the probe, the operating system name and version, IP address,
 * subnet mask, MAC address and its manufacturer, and the last-seen time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDiscoveryInventoryDomainDevice
{
    [Required]
    [StringLength(100)]
    public string Name { get; set; } = null!;

    [Required]
    [StringLength(100)]
    public string DisplayName { get; set; } = null!;

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string DomainName { get; set; } = null!;

    /// <summary>
    /// The explicit name keeps the upper-case FK suffix of the column. The property is a
    /// non-nullable decimal of up to 26 whole digits, so a null column makes materialization throw.
    /// </summary>
    [Column("HardwareDeviceFK", TypeName = "numeric(26, 0)")]
    public decimal HardwareDeviceFk { get; set; }

    [StringLength(100)]
    public string? ProbeName { get; set; }

    [StringLength(255)]
    public string? OsName { get; set; }

    [StringLength(100)]
    public string? OsVersion { get; set; }

    [StringLength(50)]
    public string? DeviceIpAddress { get; set; }

    [StringLength(20)]
    public string? DeviceSubnetMask { get; set; }

    [StringLength(100)]
    public string? DeviceMacAddress { get; set; }

    [StringLength(100)]
    public string? DeviceMacManufacturer { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? DeviceLastSeenDate { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal? DeviceId { get; set; }

    /// <summary>
    /// Required and at most one character wide.
    /// </summary>
    [Required]
    [StringLength(1)]
    public string DnsName { get; set; } = null!;
}
