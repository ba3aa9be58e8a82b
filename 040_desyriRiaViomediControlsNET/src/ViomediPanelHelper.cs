/*
 * Declares an empty helper class with no members in this namespace.
 */
namespace de.syriRia.ViomediControls.NET
{
    public class ViomediPanelHelper
    {
    }
}
