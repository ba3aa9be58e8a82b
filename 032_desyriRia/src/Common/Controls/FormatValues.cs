/*
 * Text formatting options for drawing text, given as integer values that can be combined.
 */
namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Enthält die Werte für die Textformatierung
	/// </summary>
	public enum FormatValues
	{
		/// <summary>
		/// Left and Top are both 0, so a value with no alignment bits means left and top; every
		/// other member is a single distinct bit and can be combined with OR.
		/// </summary>
		Left       = 0x0000, Top            = 0x0000,
		Center     = 0x0001,
		Right      = 0x0002,
		VCenter    = 0x0004,
		Bottom     = 0x0008,
		WordBreak  = 0x0010,
		SingleLine = 0x0020,
		ExpandTabs = 0x0040,
		TabStop    = 0x0080,
		NoClip     = 0x0100,
		ExternalLeading = 0x0200,
		CalcRect   = 0x0400,
		NoPrefix   = 0x0800,
		EditControl =  0x2000,
		PathEllipses =  0x4000,
		EndEllipses =  0x8000,
		ModifyString =  0x10000, 
		RtlReading =  0x20000, 
		WordEllipses =  0x40000 
	}
}
