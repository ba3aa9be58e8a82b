/*
 * Defines COM-visible clipboard copy flags, each a separate bit, so they combine by bitwise OR;
 * for example, Dib | Palette gives 0x0A.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	/// ///////////////////////////////////////////////
	/// Class Local enumerators definitions
	/// 
	[ComVisible(true)]
	[Guid("016521BC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum RasterClipboardCopyFlags
		{
			None     = 0x00, 
			Empty    = 0x01, 
			Dib      = 0x02, 
			Bitmap   = 0x04, 
			Palette  = 0x08, 
			Region   = 0x10	
		}
}
