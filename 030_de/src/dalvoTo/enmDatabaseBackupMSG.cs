/*
 * COM enum with three implicit values: DBBM_NoBackup is 0, DBBM_AskBeforeBackUp 1 and
 * DBBM_AutomaticBackup 2.
 */
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[Guid("AF3F93CA-CFE5-4CFE-BDAA-31EBA7977A49")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmDatabaseBackupMSG")]
	public enum enmDatabaseBackupMSG
	{
		DBBM_NoBackup,
		DBBM_AskBeforeBackUp,
		DBBM_AutomaticBackup
	}
}
