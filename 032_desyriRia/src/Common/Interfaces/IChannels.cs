/*
 * Registers channel GUIDs with a key and a terminal flag. GetFollowing returns a Guid and reports
 * isTerminal through an out parameter.
 */
using System;

namespace de.syriRia.Common.Interfaces
{
	public interface IChannels
	{
		#region Methoden

		void Register (Guid channel, Guid key, bool isTerminal);
		void Unregister (Guid channel);
		Guid GetFollowing (Guid channel, out bool isTerminal);

		#endregion
	}
}
