// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmOpenDBStatus.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Zero is the only success value; the other values give the reason opening failed.
	/// </summary>
	[Guid("0739847C-D486-4C5A-8479-DB4DA3C5AD7D")]
	public enum enmOpenDBStatus
	{
		enmOpenOK,
		enmExclusiveError,
		enmExclusiveUser,
		enmUserReconnected,
		enmBundesland,
		enmMaxLizenz,
		enmUpdate,
		enmDbVersion,
		enmRevision,
		enmUndefined,
		enmDbLocked,
		enmNoLogin,
		enmNoDatabase
	}
}
