/*
 * Minimal service contract: start with arguments, stop, and expose a GUI.
 */
using de.syriRia.ServiceProviderCore.Controls;

namespace de.syriRia.ServiceProviderCore.Interfaces
{
    public interface IService
    {
        void Start(string[] args);

        void Stop();

        BaseServiceGUI ServiceGUI { get; }
    }
}
