// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmIntervall.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Numbering starts at 1, so zero is not a valid interval.
	/// </summary>
	[Guid("F5962864-5AA9-40C7-87DB-086565E6C4BC")]
	public enum enmIntervall
	{
		Fest = 1,
		Variabel,
		VariabelFest
	}
}
