/*
 * Maps the adminScope table. Each row has a numeric id, a required ref of up to 100 characters, a
 * partition id and an int internal code, with a non-unique index on InternalCode.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Table("adminScope")]
[Index("Partitionid", "Ref", Name = "IX_adminScope", IsUnique = true)]
[Index("InternalCode", Name = "IX_adminScopeInternalCode")]
public partial class AdminScope
{
    [Key]
    [Column("id", TypeName = "numeric(26, 0)")]
    public decimal Id { get; set; }

    [Required]
    [Column("ref")]
    [StringLength(100)]
    public string Ref { get; set; } = null!;

    /// <summary>
    /// Together with Ref this forms the unique IX_adminScope index. For example, ref "A" may appear
    /// once in partition 1 and once in partition 2, but not twice in partition 1.
    /// </summary>
    [Column("partitionid", TypeName = "numeric(26, 0)")]
    public decimal Partitionid { get; set; }

    [Column("internalCode")]
    public int InternalCode { get; set; }
}
