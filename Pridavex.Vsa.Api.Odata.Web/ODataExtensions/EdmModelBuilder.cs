/*
 * Builds the OData EDM model the API publishes. GetEdmModelV1 registers one entity set per view
 * class, giving each a public set name and an explicit key property, then returns the finished
 * IEdmModel. Every registration passes through AddEntitySet, which renames the EDM entity type by
 * dropping the CLR type's leading V. It hands back that type's configuration, so the key, and for
 * machine groups an ignored property, are applied to the type rather than to the set. Nothing is
 * shared between calls, because each call starts from a fresh convention builder.
 */
using Microsoft.OData.Edm;
using Microsoft.OData.ModelBuilder;

using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

namespace Pridavex.Vsa.Api.Odata.Web.ODataExtensions
{
    /// <summary>
    /// Static and field-free, so building the model needs no instance or setup beyond calling
    /// GetEdmModelV1.
    /// </summary>
    public static class EdmModelBuilder
    {
        /// <summary>
        /// https://learn.microsoft.com/en-us/odata/webapi/csdl-based-odata-models
        /// https://learn.microsoft.com/en-us/odata/webapi/edm-odata-models
        /// https://odata.github.io/odata.net/
        /// https://github.com/OData/WebApi
        /// </summary>
        public static IEdmModel GetEdmModelV1()
        {
            // The convention builder picks up each registered type's public properties on its own.
            // The explicit calls below add names and keys on top of that. Convention key discovery
            // looks for a property named Id or the type name plus Id. For a type such as VAgent
            // that would be VAgentId, not AgentId, so the HasKey calls supply keys the conventions
            // would not find.
            var builder = new ODataConventionModelBuilder();

            // The set name "Agents" is the URL segment clients query, while AddEntitySet names the
            // type "Agent". HasKey then makes AgentId the key, so one agent is addressed as
            // Agents(42). The order of calls matters. HasKey belongs to the entity type
            // configuration that AddEntitySet returns, not to the set configuration that EntitySet
            // returns.
            AddEntitySet(builder.EntitySet<VAgent>("Agents")).HasKey(x => x.AgentId);
            // Set names and type names are independent of each other. VAgentProcedureStatus
            // becomes type AgentProcedureStatus under the set AgentProcedureStatuses, and the next
            // line serves type AgentProcedureApprovalHistory under the set
            // AgentProcedureApprovalsHistory.
            AddEntitySet(builder.EntitySet<VAgentProcedureStatus>("AgentProcedureStatuses")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAgentProcedureApprovalHistory>("AgentProcedureApprovalsHistory")).HasKey(x => x.ProcedureId);
            AddEntitySet(builder.EntitySet<VAgentProcedurePendingApproval>("AgentProcedurePendingApprovals")).HasKey(x => x.ProcedureId);
            AddEntitySet(builder.EntitySet<VAgentConfiguration>("AgentConfigurations")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAgentLabel>("AgentLabels")).HasKey(x => x.AgentId);
            // The key here is the event timestamp rather than an id column, as with EntryTimeStamp
            // for AgentLiveConnectAuditLogs below. A key-addressed request to this set therefore
            // takes a date-time value instead of a number.
            AddEntitySet(builder.EntitySet<VAgentLog>("AgentLogs")).HasKey(x => x.EventDateTime);
            AddEntitySet(builder.EntitySet<VAgentDiskPartition>("AgentDiskPartitions")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAgentProtectionSetting>("AgentProtectionSettings")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAgentStatus>("AgentStatuses")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAgentEventLog>("AgentEventLogs")).HasKey(x => x.EventId);
            AddEntitySet(builder.EntitySet<VAgentNetworkStatLog>("AgentNetworkStatLogs")).HasKey(x => x.LogRecordId);
            AddEntitySet(builder.EntitySet<VLiveConnectAuditLog>("AgentLiveConnectAuditLogs")).HasKey(x => x.EntryTimeStamp);
            AddEntitySet(builder.EntitySet<VLiveConnectOnDemandAuditEntry>("LiveConnectOnDemandAudit")).HasKey(x => x.TempAgentId);
            AddEntitySet(builder.EntitySet<VLanCacheAssignment>("LanCacheAssignments")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VLanCacheConfiguration>("LanCacheConfigurations")).HasKey(x => x.AgentId);
            // Ignore can be chained after HasKey because HasKey returns the same type
            // configuration. OrgRecordId is dropped from the MachineGroup EDM type, so it does not
            // appear in that type's metadata or payloads and cannot be used in queries against
            // this set.
            AddEntitySet(builder.EntitySet<VMachineGroup>("MachineGroups")).HasKey(x => x.GroupId).Ignore(_ => _.OrgRecordId);
            AddEntitySet(builder.EntitySet<VAuditAddRemoveProgram>("AuditAddRemovePrograms")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditApplication>("AuditApplications")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditSecurityProduct>("AuditSecurityProducts")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditLocalMember>("AuditLocalMembers")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditLocalGroup>("AuditLocalGroups")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditMachineSummary>("AuditMachineSummary")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditMachineCustomField>("AuditMachineCustomFields")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditCustomFieldDefinition>("AuditCustomFieldDefinitions")).HasKey(x => x.FieldId);
            AddEntitySet(builder.EntitySet<VAuditLocalUserAccount>("AuditLocalUserAccounts")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditNetworkShare>("AuditNetworkShares")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditNetworkSharePermission>("AuditNetworkSharePermissions")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditPrinter>("AuditPrinters")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditHardwareDevice>("AuditHardwareDevices")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VAuditStartupApplication>("AuditStartupApplications")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryChangedObject>("DiscoveryActiveDirectoryChangedObjects")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryComputer>("DiscoveryActiveDirectoryComputers")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryContactDetail>("DiscoveryActiveDirectoryContactDetails")).HasKey(x => x.DetailId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryDomainSummary>("DiscoveryActiveDirectoryDomainSummary")).HasKey(x => x.PartitionId);
            // GroupName is a string key, like ProfileName on the software management profile sets
            // further down. Addressing one entity therefore takes a quoted string literal in the
            // key segment rather than a number.
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryGroup>("DiscoveryActiveDirectoryGroups")).HasKey(x => x.GroupName);
            AddEntitySet(builder.EntitySet<VDiscoveryInventoryNonManagedDevicesAsset>("DiscoveryInventoryNonManagedDeviceAssets")).HasKey(x => x.DeviceId);
            AddEntitySet(builder.EntitySet<VDiscoveryInventoryManagedDevicesAsset>("DiscoveryInventoryManagedDeviceAssets")).HasKey(x => x.AssetId);
            AddEntitySet(builder.EntitySet<VDiscoveryInventoryDomainDevice>("DiscoveryInventoryDomainDevices")).HasKey(x => x.DeviceId);
            AddEntitySet(builder.EntitySet<VDiscoveryInventoryNetworkDevice>("DiscoveryInventoryNetworkDevices")).HasKey(x => x.DeviceGuid);
            AddEntitySet(builder.EntitySet<VDiscoveryInventoryAsset>("DiscoveryInventoryAssets")).HasKey(x => x.AssetId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDomainUsersDetail>("DiscoveryActiveDomainUsersDetails")).HasKey(x => x.DetailsId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryUser>("DiscoveryActiveDirectoryUsers")).HasKey(x => x.AdminId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryServiceContact>("DiscoveryActiveDirectoryServiceContacts")).HasKey(x => x.ContactId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryServiceAuditLog>("DiscoveryActiveDirectoryServiceAuditLogs")).HasKey(x => x.LogId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryOrganizationUnit>("DiscoveryActiveDirectoryOrganizationUnits")).HasKey(x => x.PartitionId);
            AddEntitySet(builder.EntitySet<VDiscoveryLanWatchNetwork>("DiscoveryLanWatchNetworks")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDiscoveryLanWatchByProbe>("DiscoveryLanWatchByProbe")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryService>("DiscoveryActiveDirectoryServices")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDiscoveryActiveDirectoryServicesDetail>("DiscoveryActiveDirectoryServicesDetails")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VMonitorAlarm>("MonitorAlarms")).HasKey(x => x.MonitorAlarmId);
            AddEntitySet(builder.EntitySet<VMonitorActionLog>("MonitorActionLogs")).HasKey(x => x.MonitorActionLogId);
            AddEntitySet(builder.EntitySet<VMonitorCounterLog>("MonitorCounterLogs")).HasKey(x => x.MonitorCounterLogId);
            AddEntitySet(builder.EntitySet<VMonitorProcessLog>("MonitorProcessLogs")).HasKey(x => x.MonitorProcessLogId);
            AddEntitySet(builder.EntitySet<VMonitorServiceLog>("MonitorServiceLogs")).HasKey(x => x.MonitorServiceLogId);
            AddEntitySet(builder.EntitySet<VMonitorSnmpLog>("MonitorSnmpLogs")).HasKey(x => x.MonitorSnmpLogId);
            AddEntitySet(builder.EntitySet<VMonitorEventSetAgentAssignment>("MonitorEventSetAgentAssignments")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VMonitorFileParserAgentEvent>("MonitorFileParserAgentEvents")).HasKey(x => x.LogEventId);
            AddEntitySet(builder.EntitySet<VMonitorParserAgentAssignment>("MonitorParserAgentAssignments")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VMonitorSetAgentAssignment>("MonitorSetAgentAssignments")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VMonitorSetAlarm>("MonitorSetAlarms")).HasKey(x => x.MonitorSetAlarmId);
            AddEntitySet(builder.EntitySet<VMonitorSnmpSetAgentAssignment>("MonitorSnmpSetAgentAssignments")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VMonitorSnmpSetAlarm>("MonitorSnmpSetAlarms")).HasKey(x => x.MonitorSnmpSetAlarmId);
            AddEntitySet(builder.EntitySet<VPatch>("Patches")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VPatchScan>("PatchScans")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VPatchAgentStatus>("PatchAgentStatuses")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VPatchApprovalStatus>("PatchApprovalStatuses")).HasKey(x => x.PatchDataId);
            AddEntitySet(builder.EntitySet<VPatchConfiguration>("PatchConfigurations")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VPatchPolicy>("PatchPolicies")).HasKey(x => x.PatchDataId);
            AddEntitySet(builder.EntitySet<VPatchPolicyMember>("PatchPolicyMembers")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VPatchStatus>("PatchStatuses")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VRemoteControlFileTransferSession>("RemoteControlFileTransferSessions")).HasKey(x => x.SessionId);
            AddEntitySet(builder.EntitySet<VRemoteControlSession>("RemoteControlSessions")).HasKey(x => x.SessionId);
            AddEntitySet(builder.EntitySet<VLegacyRemoteControlSession>("LegacyRemoteControlSessions")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VServiceDeskTicket>("ServiceDeskTickets")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VServiceDeskCustomFieldsDetail>("ServiceDeskCustomFieldDetails")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VServiceDeskTicketContext>("ServiceDeskTicketContext")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VServiceDeskTicketNote>("ServiceDeskTicketNotes")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VServiceDeskTicketRelation>("ServiceDeskTicketRelations")).HasKey(x => x.RelationId);
            AddEntitySet(builder.EntitySet<VServiceDeskTicketSummary>("ServiceDeskTicketSummary")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VServiceDeskTicketTask>("ServiceDeskTicketTasks")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VSoftwareManagementAgentInstalledPatch>("SoftwareManagementAgentInstalledPatches")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VSoftwareManagementDeploymentProfile>("SoftwareManagementDeploymentProfiles")).HasKey(x => x.ProfileName);
            AddEntitySet(builder.EntitySet<VSoftwareManagementOverrideProfileAgentAssignment>("SoftwareManagementOverrideProfileAgents")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VSoftwareManagementOverrideProfile>("SoftwareManagementOverrideProfiles")).HasKey(x => x.SoftwareManagementOverrideProfileId);
            AddEntitySet(builder.EntitySet<VSoftwareManagementPatchStatus>("SoftwareManagementPatchStatuses")).HasKey(x => x.PatchId);
            AddEntitySet(builder.EntitySet<VSoftwareManagementByAgentStat>("SoftwareManagementByAgentStats")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VSoftwareManagementScanAndAnalysisProfile>("SoftwareManagementScanAndAnalysisProfiles")).HasKey(x => x.ProfileName);
            AddEntitySet(builder.EntitySet<VSoftwareManagementUnAppliedPatch>("SoftwareManagementUnAppliedPatches")).HasKey(x => x.PatchIdentifier);
            AddEntitySet(builder.EntitySet<VSoftwareManagementAlertProfile>("SoftwareManagementAlertProfiles")).HasKey(x => x.SoftwareManagementAlertProfileId);

            // Each set name must not already be used in this model, because entity set names are
            // unique within the model's container. The name is also the exact path segment clients
            // call, so renaming one changes the public URL.
            AddEntitySet(builder.EntitySet<VConfigurationChangeEvent>("ConfigurationChangeEvents")).HasKey(x => x.EventId);
            AddEntitySet(builder.EntitySet<VSystemLogEvent>("SystemLogEvents")).HasKey(x => x.EventId);
            AddEntitySet(builder.EntitySet<VSystemOrganizationStaffMember>("SystemOrganizationStaffMembers")).HasKey(x => x.SystemOrganizationStaffMemberId);
            // OrgRecordId is the key here and for SystemDepartments. It is the same property name
            // that is removed from the MachineGroup type above, so it is exposed on these two
            // types but not on that one.
            AddEntitySet(builder.EntitySet<VSystemOrganization>("SystemOrganizations")).HasKey(x => x.OrgRecordId);
            AddEntitySet(builder.EntitySet<VSystemDepartment>("SystemDepartments")).HasKey(x => x.OrgRecordId);
            AddEntitySet(builder.EntitySet<VTicketingNote>("TicketingNotes")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VTicketingSummary>("TicketingSummary")).HasKey(x => x.TicketId);
            AddEntitySet(builder.EntitySet<VCloudBackupProfile>("CloudBackupProfiles")).HasKey(x => x.ProfileId);
            AddEntitySet(builder.EntitySet<VCloudBackupMachineStatus>("CloudBackupMachineStatuses")).HasKey(x => x.CloudBackupMachineStatusId);
            AddEntitySet(builder.EntitySet<VCloudBackupStorageMonthlyStat>("CloudBackupStorageMonthlyStats")).HasKey(x => x.CloudBackupMonthlyStatsId);
            AddEntitySet(builder.EntitySet<VCloudBackupLog>("CloudBackupLogs")).HasKey(x => x.CloudBackupLogId);
            AddEntitySet(builder.EntitySet<VCloudBackupAgentAssetType>("CloudBackupAgentAssetTypes")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VDisk>("Disks")).HasKey(x => x.AgentId);
            AddEntitySet(builder.EntitySet<VUptimeHistoryDetailed>("UptimeHistoryDetails")).HasKey(x => x.AgentId);

            AddEntitySet(builder.EntitySet<VUserSession>("UserSessions")).HasKey(x => x.UserSessionId);
            // The set name and the type name can differ in wording, not only in plural form.
            // VLicenseInfo is published as type LicenseInfo in $metadata, but clients reach it
            // through the SoftwareLicenses segment.
            AddEntitySet(builder.EntitySet<VLicenseInfo>("SoftwareLicenses")).HasKey(x => x.LicenseInfoId);
            AddEntitySet(builder.EntitySet<VPolicyManagementAgentStatus>("PolicyManagementAgentStatuses")).HasKey(x => x.PolicyStatusId);
            AddEntitySet(builder.EntitySet<VSystemUser>("SystemUsers")).HasKey(x => x.UserId);
            AddEntitySet(builder.EntitySet<VSystemUserAuditEvent>("SystemUserAuditEvents")).HasKey(x => x.SystemUserAuditEventId);
            AddEntitySet(builder.EntitySet<VSoftwareDeploymentAnalysisRecord>("SoftwareDeploymentAnalysisRecords")).HasKey(x => x.SoftwareDeploymentAnalysisId);
            AddEntitySet(builder.EntitySet<VSoftwareDeploymentLogEvent>("SoftwareDeploymentLogEvents")).HasKey(x => x.EventId);

            // The model is produced from the configuration gathered so far. Every rename, key and
            // Ignore above must therefore be in place before this call to reach the returned
            // IEdmModel. Calling GetEdmModelV1 again rebuilds the whole model from a new builder.
            return builder.GetEdmModel();
        }

        /// <summary>
        /// Takes the set configuration that builder.EntitySet created, renames its entity type in
        /// place and returns that entity type configuration. This lets the caller chain HasKey and
        /// Ignore directly. Only the EDM type name changes: the CLR type, the set name and the
        /// namespace stay as they were.
        /// </summary>
        private static EntityTypeConfiguration<T> AddEntitySet<T>(EntitySetConfiguration<T> setConfiguration) where T : class
        {
            // Only the leading "V" is stripped, so every view type must keep that single-letter
            // prefix for its EDM type name to lose it.
            const string viewPrefix = "V";
            // Name is the simple type name without its namespace, so the prefix check looks only
            // at the class name itself.
            var clrTypeName = typeof(T).Name;
            // Worked example: VAgentLog starts with "V", so Substring(1) gives AgentLog, and VDisk
            // gives Disk. The check looks at the first character only and is case-sensitive. Any
            // class name beginning with an uppercase V loses that letter, while a name beginning
            // with a lowercase v, or any other letter, is kept unchanged.
            var entityName = clrTypeName.StartsWith(viewPrefix) ? clrTypeName.Substring(viewPrefix.Length) : clrTypeName;

            // Setting Name on the shared entity type configuration renames the type for every set
            // that uses it. The new name is what $metadata publishes, not the CLR name.
            setConfiguration.EntityType.Name = entityName;
            // The same configuration object the set points to is returned, so key and property
            // settings made by the caller apply to the registered type.
            return setConfiguration.EntityType;
        }
    }
}
