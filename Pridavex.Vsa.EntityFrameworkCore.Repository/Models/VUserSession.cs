/*
 * Maps one keyless user session row with a login name, last login date and session expiry date.
 */
#nullable enable
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VUserSession
{
    /// <summary>
    /// numeric(26, 0) holds whole numbers of up to 26 digits, which is beyond the 19-digit range of
    /// long, so the property is a decimal.
    /// </summary>
    [Column(TypeName = "numeric(26, 0)")]
    public decimal UserSessionId { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }

    [Required]
    [StringLength(100)]
    public string LoginName { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? LastLoginDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? SessionExpirationDate { get; set; }
}
