// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmBackupStatus.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Zero means success; every other value is a failure reason.
	/// </summary>
	[Guid("A789076E-B10E-4A6C-B55F-EC44D24C125B")]
	public enum enmBackupStatus
	{
		BS_SUCCESS,
		BS_NoSpace,
		BS_ERROR,
		BS_NoProviderString,
		BS_PathNotFound
	}
}
