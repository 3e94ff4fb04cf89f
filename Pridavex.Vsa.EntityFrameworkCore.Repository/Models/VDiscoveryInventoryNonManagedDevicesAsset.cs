/*
 * Maps one non-managed device asset row as a keyless EF Core type. A row holds device identity,
 * operating system, device type, mobile flag, probe, rolled-up MAC and IP addresses, and last-seen
 * time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VDiscoveryInventoryNonManagedDevicesAsset
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    /// <summary>
    /// Non-nullable decimal of up to 26 whole digits; a null column makes materialization throw.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal DeviceId { get; set; }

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
