/*
 * Button glyphs a toolbar draws: four arrows, plus, minus and ellipsis.
 */
namespace de.syriRia.Common
{
	public enum ToolbarDrawnButtonType
	{
		LeftArrow, RightArrow, UpArrow, DownArrow,
		Plus, Minus, Ellipsis
	}
}
