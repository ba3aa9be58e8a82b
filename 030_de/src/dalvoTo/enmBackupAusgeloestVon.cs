/*
 * Integer codes shared with the COM component; members take implicit values from 0 upward in
 * declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[Guid("FF1EFEC0-AFB7-4192-82ED-F45DA2D87661")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmBackupAusgeloestVon")]
	public enum enmBackupAusgeloestVon
	{
		eBackupVon_Programm,
		eBackupVon_manuell,
		eBackupVon_Wizzard,
		eBackupVon_TermineNeu,
		eBackupVon_Auslagerung,
		eBackupVon_DBUpdate,
		eBackupVon_Backup,
		eBackupVon_Merge,
		eBackupNach_Merge,
		eBackupTermine0,
		eBackupVon_Service,
		eBackupMitFreieNeuBerechnen,
		eBackup_vorMerge,
		ebackup_vonClient,
		ebackup_vonLastClient,
		ebackup_vonRestore,
		ebackup_vonMitternachtsJob,
		/// <summary>
		/// Eighteen members are numbered 0 to 17, so ebackup_vonClientTimerJob is 17; inserting a
		/// member earlier would shift every later value.
		/// </summary>
		ebackup_vonClientTimerJob
	}
}
