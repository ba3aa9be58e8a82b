/*
 * COM enum starting at 1: mdlText is 1 and each following member adds one, up to mdlAktenZeichen =
 * 7.
 */
using System;
using System.Runtime.InteropServices;

namespace garviLin
{
	[Guid("82EAC955-1450-4862-A457-E0942C6938DB")]
	[TypeIdentifier("846d7950-7783-4a50-ac0c-aae6b314f766", "garviLin.dbDatenArt")]
	public enum dbDatenArt
	{
		mdlText = 1,
		mdlGanzZahl,
		mdlFloatZahl,
		mdldatum,
		mdlUhrzeit,
		mdlSocSecNr,
		mdlAktenZeichen
	}
}
