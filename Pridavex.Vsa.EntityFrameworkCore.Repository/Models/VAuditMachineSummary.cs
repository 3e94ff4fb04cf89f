/*
 * Gathers one keyless machine summary row per agent for EF Core queries, with system, board,
 * chassis, CPU, memory, BIOS, network and OS fields side by side. Rows have no key, so EF Core
 * only reads them. Most fields are nullable. IsWinsEnabled and IsDhcpEnabled are the only
 * non-nullable ints, so a null in either column fails when rows are materialized.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VAuditMachineSummary : IAgentIdContext
{
    [StringLength(26)]
    public string? AgentId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [StringLength(100)]
    public string? SystemManufacturer { get; set; }

    [StringLength(100)]
    public string? SystemProductName { get; set; }

    [StringLength(100)]
    public string? SystemVersion { get; set; }

    [StringLength(100)]
    public string? SystemSerialNumber { get; set; }

    [StringLength(100)]
    public string? MotherboardManufacturer { get; set; }

    [StringLength(100)]
    public string? MotherboardProduct { get; set; }

    [StringLength(100)]
    public string? MotherboardVersion { get; set; }

    [StringLength(100)]
    public string? MotherboardSerialNumber { get; set; }

    [StringLength(100)]
    public string? ExternalBusSpeed { get; set; }

    [StringLength(100)]
    public string? ChassisManufacturer { get; set; }

    [StringLength(100)]
    public string? ChassisType { get; set; }

    [StringLength(100)]
    public string? ChassisVersion { get; set; }

    [StringLength(100)]
    public string? ChassisSerialNumber { get; set; }

    [StringLength(100)]
    public string? ChassisAssetTag { get; set; }

    [StringLength(80)]
    public string? CpuName { get; set; }

    public int? CpuSpeed { get; set; }

    public int? CpuCount { get; set; }

    /// <summary>
    /// The Column attribute keeps the database spelling RamSizeInMBytes while the property is
    /// RamSizeInMbytes, so renaming the property does not break the mapping.
    /// </summary>
    [Column("RamSizeInMBytes")]
    public int? RamSizeInMbytes { get; set; }

    [StringLength(100)]
    public string? ProcessorManufacturer { get; set; }

    [StringLength(100)]
    public string? ProcessorFamily { get; set; }

    [StringLength(100)]
    public string? ProcessorVersion { get; set; }

    /// <summary>
    /// MaxMemorySize and MaxMemorySlots are text of up to 100 characters, so numeric comparison
    /// needs parsing first.
    /// </summary>
    [StringLength(100)]
    public string? MaxMemorySize { get; set; }

    [StringLength(100)]
    public string? MaxMemorySlots { get; set; }

    [StringLength(80)]
    public string? BiosVendor { get; set; }

    [StringLength(40)]
    public string? BiosVersion { get; set; }

    /// <summary>
    /// Purchase and warranty dates use SQL datetime, but BiosReleaseDate below uses date, whose
    /// column holds no time, so it reads back at midnight.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? SystemPurchaseDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? SystemWarrantyExpireDate { get; set; }

    [Column(TypeName = "date")]
    public DateTime? BiosReleaseDate { get; set; }

    [StringLength(20)]
    public string? Ipv4Address { get; set; }

    [StringLength(40)]
    public string? Ipv6Address { get; set; }

    [StringLength(20)]
    public string? SubnetMask { get; set; }

    [StringLength(20)]
    public string? DefaultGateway { get; set; }

    [StringLength(20)]
    public string? ConnectionGatewayIp { get; set; }

    [StringLength(40)]
    public string? MacAddress { get; set; }

    [StringLength(20)]
    public string? DhcpServer { get; set; }

    [StringLength(20)]
    public string? DnsServer1 { get; set; }

    [StringLength(20)]
    public string? DnsServer2 { get; set; }

    [StringLength(20)]
    public string? DnsServer3 { get; set; }

    [StringLength(20)]
    public string? DnsServer4 { get; set; }

    [StringLength(100)]
    public string? GatewayCountry { get; set; }

    public int IsWinsEnabled { get; set; }

    public int IsDhcpEnabled { get; set; }

    [StringLength(20)]
    public string? PrimaryWinsServer { get; set; }

    [StringLength(20)]
    public string? SecondaryWinsServer { get; set; }

    public int? OsMajorVersion { get; set; }

    public int? OsMinorVersion { get; set; }
}
