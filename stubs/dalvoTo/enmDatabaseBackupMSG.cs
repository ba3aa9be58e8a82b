// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmDatabaseBackupMSG.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Order fixes the numeric values that the kernel stores.
	/// </summary>
	[Guid("AF3F93CA-CFE5-4CFE-BDAA-31EBA7977A49")]
	public enum enmDatabaseBackupMSG
	{
		DBBM_NoBackup,
		DBBM_AskBeforeBackUp,
		DBBM_AutomaticBackup
	}
}
