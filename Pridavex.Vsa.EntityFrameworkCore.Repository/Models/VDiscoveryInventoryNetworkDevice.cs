/*
 * Maps one device found on a network as a keyless EF Core type that is read only through queries.
 * A row holds the network and device names, the probe, operating system, IP address, subnet mask,
 * MAC details, DNS name, and last-seen time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDiscoveryInventoryNetworkDevice
{
    [Required]
    [StringLength(100)]
    public string Name { get; set; } = null!;

    [Required]
    [StringLength(100)]
    public string NetworkDisplayName { get; set; } = null!;

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string NetworkName { get; set; } = null!;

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

    /// <summary>
    /// The lower-case columns dnsName, deviceLastSeen and deviceGuid are bound through explicit
    /// Column names, so renaming these properties leaves the mapping intact.
    /// </summary>
    [Column("dnsName")]
    [StringLength(1025)]
    public string? DnsName { get; set; }

    [Column("deviceLastSeen", TypeName = "datetime")]
    public DateTime? DeviceLastSeen { get; set; }

    /// <summary>
    /// A non-nullable decimal of up to 26 whole digits, not a System.Guid; a null column makes
    /// materialization throw.
    /// </summary>
    [Column("deviceGuid", TypeName = "numeric(26, 0)")]
    public decimal DeviceGuid { get; set; }
}
