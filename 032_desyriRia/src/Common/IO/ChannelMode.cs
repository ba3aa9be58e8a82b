using System;

namespace de.syriRia.Common.IO
{
	/// <summary>
	/// This enum serves as assignment, to decide wether and if which
	/// data shall be loaded directly while reading.
	/// If the direction of reading becomes writing, the Enum is thought to 
	/// assigment to set the direction with which the data, which shall be read eagerly 
	/// should be written. 
	/// </summary>
	[Flags]
	public enum ChannelMode
	{
		/// <summary>
		/// Eager is ReadingEager | WritingEager (1 | 2 = 3).
		/// </summary>
		Undefined = 0x0,
		ReadingEager = 0x1,
		WritingEager = 0x2,
		Eager = 0x3
	}
}
