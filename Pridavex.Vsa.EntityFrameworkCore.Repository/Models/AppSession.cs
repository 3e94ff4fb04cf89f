/*
 * Maps the appSession table, one row per application session keyed by an int id. Each row records
 * an AdminId, partition, group and scope values, a session expiration and an optional
 * ParentAppSessionId. It also repeats the filter, paging, sort and view columns of AdminMachFil
 * with the same names and types. Indexes on ParentAppSessionId, AdminId and SessionExpiration
 * support lookups by parent, by admin and by expiration time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Table("appSession")]
[Index("ParentAppSessionId", Name = "idx_parentAppSessionId")]
[Index("AdminId", Name = "ndx_appSession_adminId")]
[Index("SessionExpiration", Name = "ndx_appSession_sessionExpiration")]
public partial class AppSession
{
    [Key]
    [Column("appSessionId")]
    public int AppSessionId { get; set; }

    [Column("adminId")]
    public int AdminId { get; set; }

    [Column("partitionId", TypeName = "numeric(26, 0)")]
    public decimal PartitionId { get; set; }

    [Column("partitionStr")]
    [StringLength(30)]
    public string? PartitionStr { get; set; }

    [Column("machineIdFil")]
    [StringLength(100)]
    public string? MachineIdFil { get; set; }

    [Column("groupIdFil")]
    [StringLength(100)]
    public string? GroupIdFil { get; set; }

    [Column("rowPerPage")]
    public int? RowPerPage { get; set; }

    [Column("startRow")]
    public int? StartRow { get; set; }

    [Column("sortField")]
    [StringLength(100)]
    public string? SortField { get; set; }

    [Column("sortOrder")]
    public int? SortOrder { get; set; }

    [Column("adminGroupId")]
    public int? AdminGroupId { get; set; }

    /// <summary>
    /// The property AdminScopeFk maps to the column adminScopeFK. Its numeric(26, 0) type matches
    /// AdminScope.Id.
    /// </summary>
    [Column("adminScopeFK", TypeName = "numeric(26, 0)")]
    public decimal? AdminScopeFk { get; set; }

    [Column("adminScopeStr")]
    [StringLength(30)]
    public string? AdminScopeStr { get; set; }

    [Column("activeViewId")]
    public int? ActiveViewId { get; set; }

    [Column("sessionExpiration", TypeName = "datetime")]
    public DateTime? SessionExpiration { get; set; }

    /// <summary>
    /// Holds another session's AppSessionId as a plain nullable int. This class declares no
    /// navigation property for it.
    /// </summary>
    [Column("parentAppSessionId")]
    public int? ParentAppSessionId { get; set; }

    [Column("frontendUser")]
    public int FrontendUser { get; set; }

    [Column("deviceIdFil")]
    [StringLength(100)]
    public string? DeviceIdFil { get; set; }

    [Column("phoneNoFil")]
    [StringLength(100)]
    public string? PhoneNoFil { get; set; }

    [Column("networkFil")]
    [StringLength(100)]
    public string? NetworkFil { get; set; }

    [Column("hwDeviceIdFil")]
    [StringLength(100)]
    public string? HwDeviceIdFil { get; set; }

    [Column("hwDeviceType", TypeName = "numeric(26, 0)")]
    public decimal? HwDeviceType { get; set; }

    [Column("networkIdFil")]
    [StringLength(100)]
    public string? NetworkIdFil { get; set; }
}
