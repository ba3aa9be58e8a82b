using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
	/// <summary>
	/// What ScrambleCommand does (same numbers as the toolkit's ScrambleCommandFlags, to which the wrapper casts).
	/// </summary>
	[ComVisible(true)]
	[Guid("01652126-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[Flags]
	public enum ScrambleCommandFlags
	{
		None = 0,
		Encrypt = 0x0001,
		Decrypt = 0x0002,
		Intersect = 0x0004,
	}
}
