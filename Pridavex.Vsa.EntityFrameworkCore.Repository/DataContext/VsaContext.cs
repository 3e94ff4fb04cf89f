/*
 * Gives Entity Framework Core read access to a SQL Server database through one context class that
 * exposes a DbSet for each V-prefixed model type. The provider comes from options passed to the
 * constructor or, when those set none, from a connection string named VSA. When the model is
 * built, OnModelCreating scans the discovered entity types and maps each V-named type that carries
 * [Keyless] itself to a view named after its default table name. It then hands the builder to
 * OnModelCreatingPartial, whose settings run last and so win over the loop's mapping.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;

public partial class VsaContext : DbContext
{
    /// <summary>
    /// With no options passed, the builder seen by OnConfiguring has no provider, so the fallback
    /// to the VSA connection string is always taken for instances made this way.
    /// </summary>
    public VsaContext()
    {
    }

    /// <summary>
    /// When these options already set a database provider, OnConfiguring adds nothing, so the
    /// connection comes entirely from the caller.
    /// </summary>
    public VsaContext(DbContextOptions<VsaContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Every set exposes a database view, as the V prefix and the read-only description suggest.
    /// The entities are keyless by attribute, and OnModelCreating below maps each to its view.
    /// Without a primary key or keyless configuration, EF Core rejects the model when it is first
    /// built. The sets are virtual so tests can replace them with mocks.
    /// </summary>
    public virtual DbSet<VAgent> VAgents { get; set; }

    /// <summary>
    /// A set's property name is also EF's default table name for its entity, and OnModelCreating
    /// passes that name to ToView. Renaming VAgentConfigurations would therefore change the view
    /// queried, unless OnModelCreatingPartial maps the type explicitly.
    /// </summary>
    public virtual DbSet<VAgentConfiguration> VAgentConfigurations { get; set; }

    public virtual DbSet<VAgentDiskPartition> VAgentDiskPartitions { get; set; }

    public virtual DbSet<VAgentEventLog> VAgentEventLogs { get; set; }

    public virtual DbSet<VAgentLabel> VAgentLabels { get; set; }

    public virtual DbSet<VAgentLog> VAgentLogs { get; set; }

    public virtual DbSet<VAgentNetworkStatLog> VAgentNetworkStatLogs { get; set; }

    public virtual DbSet<VAgentProcedureApprovalHistory> VAgentProcedureApprovalHistories { get; set; }

    public virtual DbSet<VAgentProcedurePendingApproval> VAgentProcedurePendingApprovals { get; set; }

    public virtual DbSet<VAgentProcedureStatus> VAgentProcedureStatuses { get; set; }

    public virtual DbSet<VAgentProtectionSetting> VAgentProtectionSettings { get; set; }

    public virtual DbSet<VAgentStatus> VAgentStatuses { get; set; }

    public virtual DbSet<VAuditAddRemoveProgram> VAuditAddRemovePrograms { get; set; }

    public virtual DbSet<VAuditApplication> VAuditApplications { get; set; }

    public virtual DbSet<VAuditCustomFieldDefinition> VAuditCustomFieldDefinitions { get; set; }

    public virtual DbSet<VAuditHardwareDevice> VAuditHardwareDevices { get; set; }

    public virtual DbSet<VAuditLocalGroup> VAuditLocalGroups { get; set; }

    public virtual DbSet<VAuditLocalMember> VAuditLocalMembers { get; set; }

    public virtual DbSet<VAuditLocalUserAccount> VAuditLocalUserAccounts { get; set; }

    public virtual DbSet<VAuditMachineCustomField> VAuditMachineCustomFields { get; set; }

    public virtual DbSet<VAuditMachineSummary> VAuditMachineSummaries { get; set; }

    public virtual DbSet<VAuditNetworkShare> VAuditNetworkShares { get; set; }

    public virtual DbSet<VAuditNetworkSharePermission> VAuditNetworkSharePermissions { get; set; }

    public virtual DbSet<VAuditPrinter> VAuditPrinters { get; set; }

    public virtual DbSet<VAuditSecurityProduct> VAuditSecurityProducts { get; set; }

    public virtual DbSet<VAuditStartupApplication> VAuditStartupApplications { get; set; }

    public virtual DbSet<VCloudBackupAgentAssetType> VCloudBackupAgentAssetTypes { get; set; }

    public virtual DbSet<VCloudBackupLog> VCloudBackupLogs { get; set; }

    public virtual DbSet<VCloudBackupMachineStatus> VCloudBackupMachineStatuses { get; set; }

    public virtual DbSet<VCloudBackupProfile> VCloudBackupProfiles { get; set; }

    public virtual DbSet<VCloudBackupStorageMonthlyStat> VCloudBackupStorageMonthlyStats { get; set; }

    public virtual DbSet<VConfigurationChangeEvent> VConfigurationChangeEvents { get; set; }

    /// <summary>
    /// Whether a set here is read from a view depends only on its class name starting with V and on
    /// the class itself carrying [Keyless]. An attribute inherited from a base class does not
    /// count, because IsDefined is called with inherit set to false.
    /// </summary>
    public virtual DbSet<VDiscoveryActiveDirectoryChangedObject> VDiscoveryActiveDirectoryChangedObjects { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryComputer> VDiscoveryActiveDirectoryComputers { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryContactDetail> VDiscoveryActiveDirectoryContactDetails { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryDomainSummary> VDiscoveryActiveDirectoryDomainSummaries { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryGroup> VDiscoveryActiveDirectoryGroups { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryOrganizationUnit> VDiscoveryActiveDirectoryOrganizationUnits { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryService> VDiscoveryActiveDirectoryServices { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryServiceAuditLog> VDiscoveryActiveDirectoryServiceAuditLogs { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryServiceContact> VDiscoveryActiveDirectoryServiceContacts { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryServicesDetail> VDiscoveryActiveDirectoryServicesDetails { get; set; }

    public virtual DbSet<VDiscoveryActiveDirectoryUser> VDiscoveryActiveDirectoryUsers { get; set; }

    public virtual DbSet<VDiscoveryActiveDomainUsersDetail> VDiscoveryActiveDomainUsersDetails { get; set; }

    public virtual DbSet<VDiscoveryInventoryAsset> VDiscoveryInventoryAssets { get; set; }

    public virtual DbSet<VDiscoveryInventoryDomainDevice> VDiscoveryInventoryDomainDevices { get; set; }

    public virtual DbSet<VDiscoveryInventoryManagedDevicesAsset> VDiscoveryInventoryManagedDevicesAssets { get; set; }

    public virtual DbSet<VDiscoveryInventoryNetworkDevice> VDiscoveryInventoryNetworkDevices { get; set; }

    public virtual DbSet<VDiscoveryInventoryNonManagedDevicesAsset> VDiscoveryInventoryNonManagedDevicesAssets { get; set; }

    public virtual DbSet<VDiscoveryLanWatchByProbe> VDiscoveryLanWatchByProbes { get; set; }

    public virtual DbSet<VDiscoveryLanWatchNetwork> VDiscoveryLanWatchNetworks { get; set; }

    public virtual DbSet<VDisk> VDisks { get; set; }

    public virtual DbSet<VLanCacheAssignment> VLanCacheAssignments { get; set; }

    public virtual DbSet<VLanCacheConfiguration> VLanCacheConfigurations { get; set; }

    public virtual DbSet<VLegacyRemoteControlSession> VLegacyRemoteControlSessions { get; set; }

    public virtual DbSet<VLicenseInfo> VLicenseInfos { get; set; }

    public virtual DbSet<VLiveConnectAuditLog> VLiveConnectAuditLogs { get; set; }

    public virtual DbSet<VLiveConnectOnDemandAuditEntry> VLiveConnectOnDemandAuditEntries { get; set; }

    public virtual DbSet<VMachineGroup> VMachineGroups { get; set; }

    public virtual DbSet<VMonitorActionLog> VMonitorActionLogs { get; set; }

    public virtual DbSet<VMonitorAlarm> VMonitorAlarms { get; set; }

    public virtual DbSet<VMonitorCounterLog> VMonitorCounterLogs { get; set; }

    public virtual DbSet<VMonitorEventSetAgentAssignment> VMonitorEventSetAgentAssignments { get; set; }

    public virtual DbSet<VMonitorFileParserAgentEvent> VMonitorFileParserAgentEvents { get; set; }

    public virtual DbSet<VMonitorParserAgentAssignment> VMonitorParserAgentAssignments { get; set; }

    public virtual DbSet<VMonitorProcessLog> VMonitorProcessLogs { get; set; }

    public virtual DbSet<VMonitorServiceLog> VMonitorServiceLogs { get; set; }

    public virtual DbSet<VMonitorSetAgentAssignment> VMonitorSetAgentAssignments { get; set; }

    public virtual DbSet<VMonitorSetAlarm> VMonitorSetAlarms { get; set; }

    public virtual DbSet<VMonitorSnmpLog> VMonitorSnmpLogs { get; set; }

    public virtual DbSet<VMonitorSnmpSetAgentAssignment> VMonitorSnmpSetAgentAssignments { get; set; }

    public virtual DbSet<VMonitorSnmpSetAlarm> VMonitorSnmpSetAlarms { get; set; }

    /// <summary>
    /// Trace: VPatch is discovered through this set, so its default table name is "VPatches" and
    /// the loop maps it to a view of that name. A type here lacking [Keyless] would keep a table
    /// mapping and would need a key for the model to build.
    /// </summary>
    public virtual DbSet<VPatch> VPatches { get; set; }

    public virtual DbSet<VPatchAgentStatus> VPatchAgentStatuses { get; set; }

    public virtual DbSet<VPatchApprovalStatus> VPatchApprovalStatuses { get; set; }

    public virtual DbSet<VPatchConfiguration> VPatchConfigurations { get; set; }

    public virtual DbSet<VPatchPolicy> VPatchPolicies { get; set; }

    public virtual DbSet<VPatchPolicyMember> VPatchPolicyMembers { get; set; }

    public virtual DbSet<VPatchScan> VPatchScans { get; set; }

    public virtual DbSet<VPatchStatus> VPatchStatuses { get; set; }

    public virtual DbSet<VPolicyManagementAgentStatus> VPolicyManagementAgentStatuses { get; set; }

    public virtual DbSet<VRemoteControlFileTransferSession> VRemoteControlFileTransferSessions { get; set; }

    public virtual DbSet<VRemoteControlSession> VRemoteControlSessions { get; set; }

    public virtual DbSet<VServiceDeskCustomFieldsDetail> VServiceDeskCustomFieldsDetails { get; set; }

    public virtual DbSet<VServiceDeskTicket> VServiceDeskTickets { get; set; }

    public virtual DbSet<VServiceDeskTicketContext> VServiceDeskTicketContexts { get; set; }

    public virtual DbSet<VServiceDeskTicketNote> VServiceDeskTicketNotes { get; set; }

    public virtual DbSet<VServiceDeskTicketRelation> VServiceDeskTicketRelations { get; set; }

    public virtual DbSet<VServiceDeskTicketSummary> VServiceDeskTicketSummaries { get; set; }

    public virtual DbSet<VServiceDeskTicketTask> VServiceDeskTicketTasks { get; set; }

    public virtual DbSet<VSoftwareDeploymentAnalysisRecord> VSoftwareDeploymentAnalysisRecords { get; set; }

    public virtual DbSet<VSoftwareDeploymentLogEvent> VSoftwareDeploymentLogEvents { get; set; }

    public virtual DbSet<VSoftwareManagementAgentInstalledPatch> VSoftwareManagementAgentInstalledPatches { get; set; }

    public virtual DbSet<VSoftwareManagementAlertProfile> VSoftwareManagementAlertProfiles { get; set; }

    public virtual DbSet<VSoftwareManagementByAgentStat> VSoftwareManagementByAgentStats { get; set; }

    public virtual DbSet<VSoftwareManagementDeploymentProfile> VSoftwareManagementDeploymentProfiles { get; set; }

    public virtual DbSet<VSoftwareManagementOverrideProfile> VSoftwareManagementOverrideProfiles { get; set; }

    public virtual DbSet<VSoftwareManagementOverrideProfileAgentAssignment> VSoftwareManagementOverrideProfileAgentAssignments { get; set; }

    public virtual DbSet<VSoftwareManagementPatchStatus> VSoftwareManagementPatchStatuses { get; set; }

    public virtual DbSet<VSoftwareManagementScanAndAnalysisProfile> VSoftwareManagementScanAndAnalysisProfiles { get; set; }

    public virtual DbSet<VSoftwareManagementUnAppliedPatch> VSoftwareManagementUnAppliedPatches { get; set; }

    public virtual DbSet<VSystemDepartment> VSystemDepartments { get; set; }

    public virtual DbSet<VSystemLogEvent> VSystemLogEvents { get; set; }

    public virtual DbSet<VSystemOrganization> VSystemOrganizations { get; set; }

    public virtual DbSet<VSystemOrganizationStaffMember> VSystemOrganizationStaffMembers { get; set; }

    public virtual DbSet<VSystemUser> VSystemUsers { get; set; }

    public virtual DbSet<VSystemUserAuditEvent> VSystemUserAuditEvents { get; set; }

    public virtual DbSet<VTicketingNote> VTicketingNotes { get; set; }

    public virtual DbSet<VTicketingSummary> VTicketingSummaries { get; set; }

    /// <summary>
    /// Set names are used verbatim as view names, so VUptimeHistoryCalculateds and
    /// VUptimeHistoryDetaileds are the exact names looked up in the database. Changing their
    /// spelling would break queries unless the views are renamed as well.
    /// </summary>
    public virtual DbSet<VUptimeHistoryCalculated> VUptimeHistoryCalculateds { get; set; }

    public virtual DbSet<VUptimeHistoryDetailed> VUptimeHistoryDetaileds { get; set; }

    public virtual DbSet<VUserSession> VUserSessions { get; set; }

    /// <summary>
    /// Runs when a context instance is initialised, after any options given to the constructor have
    /// already been applied to this builder.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // IsConfigured reports whether a database provider is already set. Without this check, a
        // caller's SQL Server connection would be replaced by VSA, or a second provider would be
        // registered next to the caller's own.
        if (!optionsBuilder.IsConfigured)
        {
            // The "name=" form makes EF Core resolve a connection string called VSA from the
            // application's configuration when a connection is first needed. If no configuration
            // holds that key, EF Core throws at that point rather than here.
            optionsBuilder.UseSqlServer("name=VSA");
        }
    }

    /// <summary>
    /// Maps each keyless V-type to the database view of the name EF gives it (its DbSet name),
    /// then applies the column facts of OnModelCreatingPartial.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // ToList copies the matching entity types first, so the loop does not enumerate the
        // model's own collection while configuring entities through the builder. StartsWith("V")
        // matches any class name with that capital initial: a keyless class called Vendor would be
        // mapped too, while one named AgentView would not.
        foreach (var entityType in modelBuilder.Model.GetEntityTypes()
                     .Where(e => e.ClrType.Name.StartsWith("V") && e.ClrType.IsDefined(typeof(KeylessAttribute), false)).ToList())
        {
            // Entity(Type) is used because the loop holds only the CLR type. Trace: VAgent,
            // reached through VAgents, has the table name "VAgents" and becomes a view of that
            // name. Keyless types are never tracked, so rows from these views can be queried but
            // not saved through SaveChanges.
            modelBuilder.Entity(entityType.ClrType).ToView(entityType.GetTableName());
        }

        // Because this call follows the loop, a ToTable, ToView or column setting made in another
        // part of the class overrides what the loop set. If no other part implements the method,
        // the call does nothing.
        OnModelCreatingPartial(modelBuilder);
    }

    /// <summary>
    /// Declared without a body; another part of this partial class may supply one. If none does,
    /// both the call above and the evaluation of its argument are dropped.
    /// </summary>
    partial void OnModelCreatingPartial(ModelBuilder modelBuilder);
}
