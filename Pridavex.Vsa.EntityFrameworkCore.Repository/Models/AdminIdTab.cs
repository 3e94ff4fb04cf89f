/*
 * Maps rows of the adminIdTab table for Entity Framework Core, pairing an integer key with a
 * required admin name of at most 100 characters, indexed by name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Table("adminIdTab")]
[Index(nameof(AdminName), Name = "IX_adminIdTab_adminName")]
public class AdminIdTab
{
    [Key]
    [Column("adminId")]
    public int AdminId { get; set; }

    [Column("adminName")]
    [Required]
    [StringLength(100)]
    public string AdminName { get; set; }
}
