/*
 * Nine text positions: top, middle and bottom rows, each left, center or right.
 */
namespace de.syriRia.Common
{
	public enum TextPositionConstants
	{
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
}
