/*
 * COM enum starting at 1: Fest is 1, Variabel 2 and VariabelFest 3, so 0 names no member.
 */
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[Guid("F5962864-5AA9-40C7-87DB-086565E6C4BC")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmIntervall")]
	public enum enmIntervall
	{
		Fest = 1,
		Variabel,
		VariabelFest
	}
}
