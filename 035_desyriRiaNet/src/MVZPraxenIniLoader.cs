/*
 * Thin instance wrapper that delegates settings loading to MVZPraxenIni.Load.
 */
namespace de.syriRia.Net
{
    public class MVZPraxenIniLoader
    {
        public MVZPraxenIni LoadSettings(string iniPath)
        {            
            return MVZPraxenIni.Load(iniPath);
        }
    }
}
