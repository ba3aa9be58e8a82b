using System;
using System.Windows.Forms;
using de.syriRia.ServiceProviderCore.Controls;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Fenster des Terminservers im App-Modus (-app): oben die Verbindungen (Zeit, Rechner, Benutzer), unten das Protokoll
    /// (das Log-Feld des Dienst-Fensters).
    /// </summary>
    public class Form1 : BaseServiceGUI
    {
        public ListView listView1;

        public Form1()
        {
            Text = "Terminserver";
            Width = 800;
            Height = 600;
            listView1 = new ListView { Dock = DockStyle.Top, Height = 200, View = View.Details, FullRowSelect = true };
            listView1.Columns.Add("Zeit", 150);
            listView1.Columns.Add("Rechner", 250);
            listView1.Columns.Add("Benutzer", 250);
            Controls.Add(listView1);
        }

        public void AddText(string text)
        {
            AddLogText(text);
        }
    }
}
