/*
 * Lets a toolbar read the display rectangle of the control owning it.
 */
using System.Drawing;

namespace de.syriRia.Common
   {
    public interface IToolbarOwner
	{
		Rectangle DisplayRectangle { get; }
    }
}
