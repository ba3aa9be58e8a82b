/*
 * Enumerates data kinds for COM interop; the values start at 1, so 0 matches no member.
 */
using System.Runtime.InteropServices;

namespace garviLin
{
	[Guid("82EAC955-1450-4862-A457-E0942C6938DB")]
	[TypeIdentifier("846d7950-7783-4a50-ac0c-aae6b314f766", "garviLin.dbDatenArt")]
	public enum dbDatenArt
	{
		mdlText = 1,
		mdlGanzZahl = 2,
		mdlFloatZahl = 3,
		mdldatum = 4,
		mdlUhrzeit = 5,
		mdlSocSecNr = 6,
		mdlAktenZeichen = 7
	}
}
