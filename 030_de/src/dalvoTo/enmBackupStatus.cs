/*
 * Integer result codes shared with the COM component, numbered from BS_SUCCESS = 0 through
 * BS_PathNotFound = 4.
 */
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[Guid("A789076E-B10E-4A6C-B55F-EC44D24C125B")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmBackupStatus")]
	public enum enmBackupStatus
	{
		BS_SUCCESS,
		BS_NoSpace,
		BS_ERROR,
		BS_NoProviderString,
		BS_PathNotFound
	}
}
