// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmProgrammType.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Zero means undefined, so an uninitialized value reads as no edition.
	/// </summary>
	[Guid("DAC0265C-1EE9-4C64-B0F0-71EE22335948")]
	public enum enmProgrammType
	{
		enmUndef,
		enmLight,
		enmBasis,
		enmProfi,
		enmMVZ,
		enmMultiPraxis,
		enmMultiService,
		/// <summary>
		/// Called by 030 (TerminWatcher.16.cs, licence renewal through Chiffriere) but not among the members of the interop
		/// fragment; its value in the component is unknown.
		/// </summary>
		ProgrammTypNo123Link
	}
}
