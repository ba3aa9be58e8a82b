/*
 * Actions on tree nodes and the permission flags a node carries.
 */
using System;

namespace de.syriRia.Common
{
	public enum TNodeActionConstant
	{
		CreateChildNode,
		CreateSiblingNode,
		DeleteNode,
		RenameNode,
		GeneralAction,
		AttachSource
	}

	[Flags]
	public enum TNodeState
	{
		ReadOnly       = 0x00,
		Rename         = 0x01,
		Delete         = 0x02,
		Move           = 0x04,
		AttachChildren = 0x08,
		DetachChildren = 0x10,
		UniqueName     = 0x20,
		/// <summary>
		/// Changes is 0x07 and FullAccess is 0x1F; UniqueName (0x20) is in neither, and ReadOnly as
		/// 0 means no flags set.
		/// </summary>
		Changes        = Rename | Delete | Move,
		FullAccess     = Changes | AttachChildren | DetachChildren
	}
}
