using System;
using System.Windows.Forms;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    static class Program
    {
        /// <summary>
        /// Startet den Terminserver als Dienst oder mit -app als Fenster; Praxis.ini liegt im Programmordner.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BaseServiceStarter.Start(args, new mdBaseService(new TerminWatcher(), new Form1()));
        }
    }
}
