using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Zero means undefined, so an uninitialized value reads as no edition.
	/// </summary>
	[Guid("DAC0265C-1EE9-4C64-B0F0-71EE22335948")]
	[TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.enmProgrammType")]
	public enum enmProgrammType
	{
		enmUndef,
		enmLight,
		enmBasis,
		enmProfi,
		enmMVZ,
		enmMultiPraxis,
		enmMultiService
		// Called by 030 (TerminWatcher.UpgradeAndRestore.cs, licence renewal through Chiffriere) but not among the members of this fragment
		// (added here with its comma first, so that the line above stays as it is); its value in the component is unknown.
		, ProgrammTypNo123Link
	}
}
