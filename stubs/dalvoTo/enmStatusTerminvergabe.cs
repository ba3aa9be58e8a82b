// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmStatusTerminvergabe.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Success is -1, not zero, so checks must compare against ok.
	/// </summary>
	[Guid("A4B9B4A0-FD50-4BDB-AC81-9AABBBFE2100")]
	public enum enmStatusTerminvergabe
	{
		ok = -1,
		DBNotExclusive = 1,
		DBFehler,
		MakroJoinNeuDa,
		MakrojoinLeer,
		/// <summary>
		/// Values 5 and 6 are skipped; the gap must be kept.
		/// </summary>
		LizenzFehler = 7,
		UnbehandelterFehler = 99
	}
}
