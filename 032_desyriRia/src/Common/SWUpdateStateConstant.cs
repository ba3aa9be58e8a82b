/*
 * Serializable states of a software update, from unspecified to transferred.
 */
using System;

namespace de.syriRia.Common
{
	[Serializable]
	public enum SWUpdateStateConstant
	{
		Unspecified,
		Suspended,
		Pending,
		Transferring,
		Transferred
	}
}
