/*
 * COM status codes with explicit gaps: ok is -1, DBNotExclusive 1, then DBFehler 2, MakroJoinNeuDa
 * 3 and MakrojoinLeer 4, while 5 and 6 are unnamed.
 */
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[Guid("A4B9B4A0-FD50-4BDB-AC81-9AABBBFE2100")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmStatusTerminvergabe")]
	public enum enmStatusTerminvergabe
	{
		ok = -1,
		DBNotExclusive = 1,
		DBFehler,
		MakroJoinNeuDa,
		MakrojoinLeer,
		LizenzFehler = 7,
		UnbehandelterFehler = 99
	}
}
