/*
 * Maps one row of the adminMachFil table to an entity keyed by AdminId. It holds nullable filter
 * strings, paging values (RowPerPage, StartRow), an ActiveViewId and an HwDeviceType number.
 * AppSession carries the same column names and types for these values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Table("adminMachFil")]
public partial class AdminMachFil
{
    [Key]
    [Column("adminId")]
    public int AdminId { get; set; }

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

    [Column("activeViewId")]
    public int? ActiveViewId { get; set; }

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

    /// <summary>
    /// numeric(26, 0) holds whole numbers of up to 26 digits. decimal keeps 28 to 29 significant
    /// digits, so any stored value reads back exactly.
    /// </summary>
    [Column("hwDeviceType", TypeName = "numeric(26, 0)")]
    public decimal? HwDeviceType { get; set; }

    [Column("networkIdFil")]
    [StringLength(100)]
    public string? NetworkIdFil { get; set; }
}
