/*
 * Configures the Entity Framework Core mapping for the admin and session tables and exposes one
 * DbSet per table. The column rules cover keys with named constraints, varchar strings, SQL Server
 * default values and computed varchar columns that are not persisted. VsaContextApplication
 * derives from this context, calls base.OnModelCreating first, and then adds type conversions,
 * ignored properties and partition query filters on top, so it can override what is set here.
 * Nullable reference checks are turned off for the whole file.
 */
#nullable disable
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;

public partial class VsaContext : DbContext
{
    /// <summary>
    /// Partial method that holds the per-table configuration; it runs only where the other part of
    /// VsaContext calls it.
    /// </summary>
    partial void OnModelCreatingPartial(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<AdminIdTab>(entity =>
        {
            entity.HasKey(e => e.AdminId).HasName("adminIdTab_pk");

            // Database-side default: rand() gives a float in [0,1), which is scaled and truncated
            // to an int below 100000000, e.g. 0.12345678 becomes 12345678. EF Core leaves the
            // column out of the insert while AdminId is 0, so this default applies.
            entity.Property(e => e.AdminId)
                .HasDefaultValueSql("(CONVERT([int],rand()*(100000000)))");

            // IsUnicode(false) maps the string to varchar rather than nvarchar.
            entity.Property(e => e.AdminName).IsUnicode(false);
        });

        modelBuilder.Entity<AdminMachFil>(entity =>
        {
            entity.HasKey(e => e.AdminId).HasName("adminMachFil_pk");

            // The database does not generate this key, so callers must set AdminId before
            // inserting.
            entity.Property(e => e.AdminId).ValueGeneratedNever();
            entity.Property(e => e.DeviceIdFil).IsUnicode(false);
            entity.Property(e => e.GroupIdFil).IsUnicode(false);
            entity.Property(e => e.HwDeviceIdFil).IsUnicode(false);
            // The value -1 is stored when an insert leaves this column out.
            entity.Property(e => e.HwDeviceType).HasDefaultValueSql("((-1))");
            entity.Property(e => e.MachineIdFil).IsUnicode(false);
            entity.Property(e => e.NetworkFil).IsUnicode(false);
            entity.Property(e => e.NetworkIdFil).IsUnicode(false);
            entity.Property(e => e.PhoneNoFil).IsUnicode(false);
        });

        modelBuilder.Entity<Administrator>(entity =>
        {
            // The key is the name string, so two administrators cannot share a name.
            entity.HasKey(e => e.AdminName).HasName("PK_dbo_administrators");

            entity.Property(e => e.AdminName).IsUnicode(false);
            entity.Property(e => e.AdminIp).IsUnicode(false);
            entity.Property(e => e.AdminPassword).IsUnicode(false);
            entity.Property(e => e.ChatStart).HasDefaultValueSql("((-1))");
            entity.Property(e => e.CurrentPartitionId).HasDefaultValueSql("((1))");
            entity.Property(e => e.DefaultAdminScope).HasDefaultValueSql("((1))");
            entity.Property(e => e.FirstName).IsUnicode(false);
            entity.Property(e => e.LastAdminGroupId).HasDefaultValueSql("((0))");
            entity.Property(e => e.LastAdminScope).HasDefaultValueSql("((1))");
            // Computed from lastAdminScope each time it is read and not persisted (stored false).
            // EF Core reads it but never writes it, e.g. a scope of 1 reads as "1".
            entity.Property(e => e.LastAdminScopeStr)
                .IsUnicode(false)
                .HasComputedColumnSql("(CONVERT([varchar],[lastAdminScope],(0)))", false);
            entity.Property(e => e.LastName).IsUnicode(false);
            entity.Property(e => e.LogonEmailAddr).IsUnicode(false);
            entity.Property(e => e.Mfarequired).HasDefaultValueSql("((1))");
            entity.Property(e => e.NetBiosName).IsUnicode(false);
            entity.Property(e => e.PartitionStr)
                .IsUnicode(false)
                .HasComputedColumnSql("(CONVERT([varchar],[currentPartitionId],(0)))", false);
            entity.Property(e => e.Uimode).IsUnicode(false);
        });

        modelBuilder.Entity<AppSession>(entity =>
        {
            // The caller must assign AppSessionId, because the key is not generated.
            entity.Property(e => e.AppSessionId).ValueGeneratedNever();
            // VsaContextApplication ignores AdminScopeStr and PartitionStr, so these computed
            // mappings take effect only in a plain VsaContext.
            entity.Property(e => e.AdminScopeStr)
                .IsUnicode(false)
                .HasComputedColumnSql("(CONVERT([varchar],[adminScopeFK],(0)))", false);
            entity.Property(e => e.DeviceIdFil).IsUnicode(false);
            entity.Property(e => e.GroupIdFil).IsUnicode(false);
            entity.Property(e => e.HwDeviceIdFil).IsUnicode(false);
            entity.Property(e => e.HwDeviceType).HasDefaultValueSql("((-1))");
            entity.Property(e => e.MachineIdFil).IsUnicode(false);
            entity.Property(e => e.NetworkFil).IsUnicode(false);
            entity.Property(e => e.NetworkIdFil).IsUnicode(false);
            entity.Property(e => e.PartitionStr)
                .IsUnicode(false)
                .HasComputedColumnSql("(CONVERT([varchar],[partitionId],(0)))", false);
            entity.Property(e => e.PhoneNoFil).IsUnicode(false);
            entity.Property(e => e.SortField).IsUnicode(false);
        });
    }

    public virtual DbSet<AdminIdTab> AdminIdTabs { get; set; }

    public virtual DbSet<AdminMachFil> AdminMachFils { get; set; }

    public virtual DbSet<Administrator> Administrators { get; set; }

    public virtual DbSet<AppSession> AppSessions { get; set; }
    
    /// <summary>
    /// These filter list sets get no column setup here; VsaContextApplication converts the id
    /// property of three of them to decimal.
    /// </summary>
    public virtual DbSet<IncidentsFilterList> IncidentsFilterLists { get; set; }
    
    public virtual DbSet<MachineFilterList> MachineFilterLists { get; set; }
    
    public virtual DbSet<TicketingFilterList> TicketingFilterLists { get; set; }
    
    public virtual DbSet<OrganizationFilterList> OrganizationFilterLists { get; set; }
    
    public virtual DbSet<AdminScope> AdminScopes { get; set; }

    /// <summary>
    /// Takes the non-generic options so that derived contexts such as VsaContextApplication can
    /// pass their own options through.
    /// </summary>
    public VsaContext(DbContextOptions options) : base(options)
    {
    }
}
