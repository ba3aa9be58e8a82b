/*
 * COM status enum numbered implicitly from 0: enmOpenOK is 0, enmUndefined 9 and enmNoDatabase 12,
 * and the declared order fixes the values sent across COM.
 */
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[Guid("0739847C-D486-4C5A-8479-DB4DA3C5AD7D")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmOpenDBStatus")]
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
