/*
 * Holds one boolean flag in an auto-implemented property that is false by default.
 */
namespace de.syriRia.Settings
{
    public class SchnittstelleSettings
    {
        public bool SpeziellerKKTextBeiVerlegung
        {
            get;set;
        }
    }
}
