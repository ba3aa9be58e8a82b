// Stand-in for the enum dbDatenArt of the front end's VB6 COM library garviLin (values as in its type library).
using System.Runtime.InteropServices;

namespace garviLin
{
	/// <summary>
	/// Numbering starts at 1; zero matches no data kind.
	/// </summary>
	[Guid("82EAC955-1450-4862-A457-E0942C6938DB")]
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
