/*
 * Lets an item draw itself within given bounds and report its size.
 */
using System.Drawing;

namespace de.syriRia.Common.Interfaces
{
	public interface IDrawable
	{
		bool Draw(Graphics g, Rectangle bounds, Font font, bool isExpanded);
		Size ItemSize(Graphics g, Font font);
	}
}
