/*
 * Maps one discovered inventory-asset row as a keyless, query-only EF Core type. A row holds the
 * device's identity, operating system, device type, probe, rolled-up MAC and IP addresses, and
 * last-seen time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDiscoveryInventoryAsset
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// AssetId is nullable but HardwareDeviceId below is not, so a row may lack an asset id but
    /// must carry a hardware device id. A null in HardwareDeviceId makes materialization throw.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal? AssetId { get; set; }

    [Column(TypeName = "numeric(26, 0)")]
    public decimal HardwareDeviceId { get; set; }

    [StringLength(201)]
    public string? DisplayName { get; set; }

    [StringLength(100)]
    public string? Manufacturer { get; set; }

    [StringLength(255)]
    public string? OsName { get; set; }

    public int? OsAccuracy { get; set; }

    [StringLength(100)]
    public string? DeviceType { get; set; }

    [Required]
    [StringLength(1)]
    public string IsMobileDevice { get; set; } = null!;

    [StringLength(100)]
    public string? PrimaryProbe { get; set; }

    [StringLength(100)]
    public string? PrimaryProbeType { get; set; }

    [StringLength(200)]
    public string? MacAddressRollup { get; set; }

    [StringLength(200)]
    public string? IpAddressRollup { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastSeenDate { get; set; }
}
