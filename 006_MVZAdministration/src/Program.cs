/*
 * Entry point: turns on visual styles, then hands control to a new Starter by calling its Start
 * method.
 */
using System;
using System.Windows.Forms;

namespace MVZAdministration
{
    static class Program
    {
        /// <summary>
        /// Startet die MVZ-Administration.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new Starter().Start();
        }
    }
}
