/*
 * Event data naming a range of list positions from LowIndex to HighIndex, both unsigned.
 */
using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// Summary description for ListChanged.
	/// </summary>
	public class ListChangedEventArgs : EventArgs
	{
		public uint LowIndex;
		public uint HighIndex;

		public ListChangedEventArgs(uint lowIndex, uint highIndex)
		{
			this.LowIndex = lowIndex;
			this.HighIndex = highIndex;
		}
	}
}
