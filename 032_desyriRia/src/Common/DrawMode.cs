/*
 * Visual states for drawing: normal, highlighted or pressed.
 */
namespace de.syriRia.Common
{
    public enum DrawMode
    {
        Normal, Highlighted, Pressed
    }
}
