-- The tests' own seed for the stand-in of the VSA server. Partition 1: agents 1001 (alpha), 1002 (beta),
-- 1003 (alpha); partition 2: agent 2001. Session 601 sees all of partition 1, 602 group alpha, 603 machines pc*;
-- 604 sees all of partition 1 and has no admin scope.
INSERT INTO adminScope (id, ref, partitionid, internalCode) VALUES (21, 'Master', 1, 0);
INSERT INTO appSession (appSessionId, adminId, partitionId, machineIdFil, groupIdFil, adminScopeFK, frontendUser) VALUES (601, 7, 1, '*', '*', 21, 0);
INSERT INTO appSession (appSessionId, adminId, partitionId, machineIdFil, groupIdFil, adminScopeFK, frontendUser) VALUES (602, 8, 1, '', 'alpha*', 21, 0);
INSERT INTO appSession (appSessionId, adminId, partitionId, machineIdFil, groupIdFil, adminScopeFK, frontendUser) VALUES (603, 9, 1, 'pc*', '', 21, 0);
INSERT INTO appSession (appSessionId, adminId, partitionId, machineIdFil, groupIdFil, adminScopeFK, frontendUser) VALUES (604, 10, 1, '*', '*', NULL, 0);
INSERT INTO StandInTokens (Token, Kind, SessionId, Active) VALUES ('tok-602', 'session', 602, 1), ('pat-602', 'pat', 602, 1), ('pat-old', 'pat', 601, 0);
INSERT INTO VAgents (AgentId, MachineId, PartitionId, GroupId, MachineName, IsOnline, IsInUnnamedGroup, LastCheckInTime) VALUES
  ('1001', 'pc1.alpha', '1', 'alpha', 'PC1', 1, 0, '2026-12-01 10:00:00'),
  ('1002', 'pc2.beta', '1', 'beta', 'PC2', 0, 0, '2026-12-02 10:00:00'),
  ('1003', 'srv1.alpha', '1', 'alpha', 'SRV1', 1, 0, '2026-12-03 10:00:00'),
  ('2001', 'pc9.other', '2', 'other', 'PC9', 1, 0, '2026-12-04 10:00:00');
INSERT INTO VAgentStatuses (AgentId, PartitionId, TimezoneOffset, AgentIconNotes, IconBadgeId, IsOnline) VALUES
  ('1001', '1', 0, '', 0, 1), ('1002', '1', 0, '', 0, 0), ('2001', '2', 0, '', 0, 1);
INSERT INTO VServiceDeskTickets (PartitionId, AssetAgentId, AssetMachineGroupName, TicketId, TicketNumber, ServiceDesk, Summary, Status, Stage, Priority, Severity, Category, Resolution, ResolutionDescription, SubmitterType, SubmitterName, SubmitterEmail, SubmitterPhone, ContactName, ContactEmail, ContactPhone, Assignee, Owner, Organization, CreationDateTime, ModificationDateTime, ClosedDateTime, DueDate, ProjectedDate, LockedBy, LockedOnDateTime, SourceType, LastPublicUpdateDate, ResolutionDate, Policy, Description, IsArchived) VALUES
  ('1', '1003', 'alpha', '11', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', NULL, NULL, NULL, NULL, NULL, '', NULL, '', NULL, NULL, '', '', ''),
  ('1', '1002', 'beta', '12', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', NULL, NULL, NULL, NULL, NULL, '', NULL, '', NULL, NULL, '', '', ''),
  ('2', '', 'alpha', '21', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', NULL, NULL, NULL, NULL, NULL, '', NULL, '', NULL, NULL, '', '', '');
INSERT INTO VTicketingSummaries (TicketId, AgentId, PartitionId, TicketSummary, TicketInternalId, Category) VALUES
  (31, '1001', '1', 'Printer', 31, 'Hardware'), (32, '1002', '1', 'Mouse', 32, 'Hardware'), (41, '2001', '2', 'Screen', 41, 'Hardware');
INSERT INTO VSystemOrganizations (PartitionId, OrgRecordId, OrganizationName, ParentOrganizationName) VALUES
  ('1', '51', 'Org One', ''), ('2', '61', 'Org Two', '');
INSERT INTO VUserSessions (UserSessionId, PartitionId, LoginName) VALUES (71, '1', 'ann'), (81, '2', 'bob');
INSERT INTO VSoftwareManagementAlertProfiles (SoftwareManagementAlertProfileId, ScriptToRun, PartitionId, AlertProfileName, ProfileDescription,
  AlertEmailRecipients, DedupTimeFrame, AlertMergeType, ProfileCreationDateTime, ProfileModificationDateTIme, TriggerOnNewPatchAvailable,
  TriggerOnDeploymentFails, TriggerOnWindowsAutoUpdateChanged, ShouldCreateAlarm, ShouldCreateTicket, DedupPeriod)
  VALUES (91, '', '1', 'Patches', '', '', '', '', '2026-12-01 10:00:00', '2026-12-01 10:00:00', 1, 1, 1, 1, 1, 1);
