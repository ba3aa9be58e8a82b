/*
 * Holds a SchnittstelleSettings instance in a settable property that starts as null.
 */
namespace de.syriRia.Settings
{
    public class ServiceSettings
    {
        public SchnittstelleSettings SchnittstelleSettings
        {
            get;
            set;
        }
    }
}
