namespace Pridavex.Vsa.Api.Odata.Web
{
    // Global Scope
    public enum EntitySetNames
	{
		/// <summary>
		/// Members take implicit values from declaration order, starting at 0 for Agents and rising
		/// by one, so UserSessions is 10 and Disks is 11. Inserting, removing or reordering any
		/// member shifts the value of every member after it. Anything that stores or compares these
		/// numbers would then see different members. The section headings only group members for
		/// reading and have no effect on the values.
		/// </summary>
		Agents, //Name of the EntitySet in AgentsEntityController
		AgentProcedureStatuses, //AgentProcedureStatusEntityController
		Patches, //PatchesEntityController
		PatchScans, //PatchScansEntityController
		PatchAgentStatuses, //PatchAgentStatusesEntityController
		PatchApprovalStatuses, //PatchApprovalStatusesEntityController
		PatchConfigurations, // PatchConfigurationsEntityController
		PatchPolicies, //PatchPoliciesEntityController
		PatchPolicyMembers, //PatchPolicyMembersEntityController
		PatchStatuses, //PatchStatusesEntityController
		UserSessions, //UserSessionsEntityController


		// Monitoring
		Disks, //DisksEntityController
		MonitorAlarms, //MonitorAlarmsEntityController
		SoftwareLicenses, //SoftwareLicensesEntityController
		SoftwareManagementByAgentStats, //SoftwareManagementByAgentStatsEntityController
		SoftwareManagementUnAppliedPatches, //SoftwareManagementUnAppliedPatchesEntityController
		UptimeHistoryDetails, //UptimeHistoryDetailsEntityController

		// Inventory
		AgentConfigurations, //AgentConfigurationsEntityController
		AgentLabels, //AgentLabelsEntityController
		AuditAddRemovePrograms, //AuditAddRemoveProgramsEntityController
		AuditApplications, //AuditApplicationsEntityController
		AuditSecurityProducts, //AuditSecurityProductsEntityController
		LanCacheConfigurations, //LanCacheConfigurationsEntityController
		LanCacheAssignments, //LanCacheAssignmentsEntityController

		// Antimalware
		AgentProtectionSettings, //AgentProtectionSettingsEntityController
		AgentStatuses, //AgentStatusesEntityController
		LiveConnectOnDemandAudit, //LiveConnectOnDemandAuditEntityController
		MachineGroups, //MachineGroupsEntityController

		// Audit
		AgentDiskPartitions, //AgentDiskPartitionsEntityController
		/// <summary>
		/// Audit, Logging and Discovery AD each appear under more than one heading. Numbering runs
		/// through the whole list, not per heading, so each later group continues from the member
		/// just before it.
		/// </summary>
		AuditLocalMembers, //AuditLocalMembersEntityController
		AuditLocalGroups, //AuditLocalGroupsEntityController
		AuditMachineSummary, //AuditMachineSummaryEntityController
		AuditMachineCustomFields, //AuditMachineCustomFieldsEntityController
		AuditCustomFieldDefinitions, //AuditCustomFieldDefinitionsEntityController
		AuditLocalUserAccounts, //AuditLocalUserAccountsEntityController

		// Logging
		AgentLogs, //AgentLogsEntityController
		AgentLiveConnectAuditLogs, //AgentLiveConnectAuditLogsEntityController
		MonitorActionLogs, //MonitorActionLogsEntityController
		MonitorCounterLogs, //MonitorCounterLogsEntityController
		MonitorProcessLogs, //MonitorProcessLogsEntityController
		MonitorServiceLogs, //MonitorServiceLogsEntityController

		// Audit
		AuditNetworkSharePermissions, //AuditNetworkSharePermissionsEntityController
		AuditNetworkShares, //AuditNetworkSharesEntityController
		AuditPrinters, //AuditPrintersEntityController
		AuditHardwareDevices, //AuditHardwareDevicesEntityController
		AuditStartupApplications, //AuditStartupApplicationsEntityController

		// LiveConnect
		RemoteControlFileTransferSessions, //RemoteControlFileTransferSessionsEntityController
		RemoteControlSessions, //RemoteControlSessionsEntityController
		LegacyRemoteControlSessions, //LegacyRemoteControlSessionsEntityController

		// Logging
		SystemLogEvents, //SystemLogEventsEntityController
		ConfigurationChangeEvents, //ConfigurationChangeEventsEntityController
		AgentEventLogs, //AgentEventLogsEntityController
		AgentNetworkStatLogs, //AgentNetworkStatLogsEntityController
		MonitorSnmpLogs, //MonitorSnmpLogsEntityController

		// Agent Monitoring
		MonitorEventSetAgentAssignments, //MonitorEventSetAgentAssignmentsController
		MonitorFileParserAgentEvents, //MonitorFileParserAgentEventsEntityController
		MonitorParserAgentAssignments, //MonitorParserAgentAssignmentsEntityController
		MonitorSetAgentAssignments, //MonitorSetAgentAssignmentsController
		MonitorSetAlarms, //MonitorSetAlarmsEntityController
		MonitorSnmpSetAgentAssignments, //MonitorSnmpSetAgentAssignmentsEntityController
		MonitorSnmpSetAlarms, //MonitorSnmpSetAlarmsEntityController

		// Software Management
		SoftwareManagementAlertProfiles, //SoftwareManagementAlertProfilesEntityController
		SoftwareManagementDeploymentProfiles, //SoftwareManagementDeploymentProfilesEntityController
		SoftwareManagementAgentInstalledPatches, //SoftwareManagementAgentInstalledPatchesEntityController
		SoftwareManagementOverrideProfiles, //SoftwareManagementOverrideProfilesEntityController
		SoftwareManagementPatchStatuses, //SoftwareManagementPatchStatusesEntityController
		SoftwareManagementScanAndAnalysisProfiles, //SoftwareManagementScanAndAnalysisProfilesEntityController
		SoftwareManagementOverrideProfileAgents, //SoftwareManagementOverrideProfileAgentsEntityController

		// Ticketing
		TicketingNotes, //TicketingNotesEntityController
		TicketingSummary, //TicketingSummaryEntityController

		// Discovery AD
		DiscoveryActiveDirectoryChangedObjects, //DiscoveryActiveDirectoryChangedObjectsEntityController
		DiscoveryActiveDirectoryComputers, //DiscoveryActiveDirectoryComputersEntityController
		DiscoveryActiveDirectoryContactDetails, //DiscoveryActiveDirectoryContactDetailsEntityController
		DiscoveryActiveDirectoryDomainSummary, //DiscoveryActiveDirectoryDomainSummaryEntityController
		DiscoveryActiveDirectoryGroups, //DiscoveryActiveDirectoryGroupsEntityController

		// Discovery Asset Type
		DiscoveryInventoryNonManagedDeviceAssets, //DiscoveryInventoryNonManagedDeviceAssetsEntityController
		DiscoveryInventoryManagedDeviceAssets, //DiscoveryInventoryManagedDeviceAssetsEntityController
		DiscoveryInventoryDomainDevices, //DiscoveryInventoryDomainDevicesEntityController
		DiscoveryInventoryNetworkDevices, //DiscoveryInventoryNetworkDevicesEntityController
		DiscoveryInventoryAssets, //DiscoveryInventoryAssetsEntityController

		// Discovery AD
		DiscoveryActiveDomainUsersDetails, //DiscoveryActiveDomainUsersDetailsEntityController
		DiscoveryActiveDirectoryUsers, //DiscoveryActiveDirectoryUsersEntityController
		DiscoveryActiveDirectoryServiceContacts, //DiscoveryActiveDirectoryServiceContactsEntityController
		DiscoveryActiveDirectoryServiceAuditLogs, //DiscoveryActiveDirectoryServiceAuditLogsEntityController
		DiscoveryActiveDirectoryOrganizationUnits, //DiscoveryActiveDirectoryOrganizationUnitsEntityController

		// Discovery LanWatch
		DiscoveryLanWatchNetworks, //DiscoveryLanWatchNetworksEntityController
		DiscoveryLanWatchByProbe, //DiscoveryLanWatchByProbeEntityController

		// Discovery AD
		DiscoveryActiveDirectoryServices, //DiscoveryActiveDirectoryServicesEntityController
		DiscoveryActiveDirectoryServicesDetails, //DiscoveryActiveDirectoryServicesDetailsEntityController

		// Service Desk
		ServiceDeskTickets, //ServiceDeskTicketsEntityController
		ServiceDeskCustomFieldDetails, //ServiceDeskCustomFieldDetailsEntityController
		ServiceDeskTicketContext, //ServiceDeskTicketContextEntityController
		ServiceDeskTicketNotes, //ServiceDeskTicketNotesEntityController
		ServiceDeskTicketRelations, //ServiceDeskTicketRelationsEntityController
		ServiceDeskTicketSummary, //ServiceDeskTicketSummaryEntityController
		ServiceDeskTicketTasks, //ServiceDeskTicketTasksEntityController

		// Audit
		AgentProcedureApprovalsHistory, //AgentProcedureApprovalHistoryEntityController
		AgentProcedurePendingApprovals, //AgentProcedurePendingApprovalsEntityController

		// Policy Management
		PolicyManagementAgentStatuses, //PolicyManagementAgentStatusesEntityController

		// Cloud Backup
		CloudBackupProfiles, //CloudBackupProfilesEntityController
		CloudBackupMachineStatuses, //CloudBackupMachineStatusesEntityController
		CloudBackupStorageMonthlyStats, //CloudBackupStorageMonthlyStatsEntityController
		CloudBackupLogs, //CloudBackupLogsEntityController
		CloudBackupAgentAssetTypes, //CloudBackupAgentAssetTypesEntityController

		// VSA Administration
		SystemOrganizationStaffMembers, //SystemOrganizationStaffMembersEntityController
		SystemOrganizations, //SystemOrganizationsEntityController
		SystemDepartments, //SystemDepartmentsEntityController
		SystemUsers, //SystemUsersEntityController
		SystemUserAuditEvents, //SystemUserAuditEventsEntityController

		// Logging
		SoftwareDeploymentAnalysisRecords, //SoftwareDeploymentAnalysisRecordsEntityController
		/// <summary>
		/// This is the highest value. Appending a new entity set after it leaves every existing
		/// value unchanged, whichever heading it belongs under. Adding it next to related members
		/// would renumber everything that follows.
		/// </summary>
		SoftwareDeploymentLogEvents //SoftwareDeploymentLogEventsEntityController
	}
}
