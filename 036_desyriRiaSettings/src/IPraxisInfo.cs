/*
 * COM-visible dual interface, so clients can bind either through IDispatch or through the vtable,
 * with the fixed Guid as its COM identity. All connection details are read-only except the three
 * web-service values, and the file methods return nothing.
 */
using System.Runtime.InteropServices;

namespace de.syriRia.Settings
{
    [ComVisible(true), Guid("10903689-6B8F-4C93-A8F5-0FA9DDE0F38F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPraxisInfo
    {
        string SQLServer { get; }
        string DatabaseName { get; }
        string PraxisName { get; }
        string Server { get; }
        string IPAdresse { get; }
        int Port { get; }
        int WizardPort { get; }
        string Provider { get; }
        string AuthentificationMode { get; }
        string WebServiceIP { get; set; }
        int WebServicePort { get; set; }
        int WebServiceTimeoutInSeconds { get; set; }

        void WriteToFile(string fileName);
        void ReadFromFile(string file);
    }
}
