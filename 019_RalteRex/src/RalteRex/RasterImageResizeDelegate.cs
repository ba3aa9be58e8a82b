/*
 * Callback type whose ref cancel parameter lets a handler write back to the caller's variable.
 */
namespace RalteRex
{
	public delegate void RasterImageResizeDelegate(ref bool cancel, int bytes, int column, int row, RasterImage image);
}
