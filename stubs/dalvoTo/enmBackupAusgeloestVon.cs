// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmBackupAusgeloestVon.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Values are positional from zero and must stay in the kernel's order.
	/// </summary>
	[Guid("FF1EFEC0-AFB7-4192-82ED-F45DA2D87661")]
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
		/// <summary>
		/// Placed after the merge entries, so its value depends on their count.
		/// </summary>
		eBackupTermine0,
		eBackupVon_Service,
		eBackupMitFreieNeuBerechnen,
		eBackup_vorMerge,
		ebackup_vonClient,
		ebackup_vonLastClient,
		ebackup_vonRestore,
		ebackup_vonMitternachtsJob,
		ebackup_vonClientTimerJob
	}
}
