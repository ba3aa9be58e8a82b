/*
 * View options: focus drawing mode, line layout modes and toolbar choice.
 */
namespace de.syriRia.Common
{
	public enum TViewFocusMode
	{
		None,
		Standard,
		ColorFill
	}

	public enum TViewLineModeConstant
	{
		Undefined,
		FitToDisplayWidth,
		FitToDisplayWidthNoHScroll,
		FitToItemWidthsWrap,
		FitToItemWidthsNoWrap
	}

	public enum TViewToolBarConstants
	{
		None,
		Preview
	}
}
