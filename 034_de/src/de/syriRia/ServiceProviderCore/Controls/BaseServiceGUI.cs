using System;
using System.Windows.Forms;

namespace de.syriRia.ServiceProviderCore.Controls
{
    /// <summary>
    /// The window a service shows when it runs as an app (-app): a log of what the service does.
    /// </summary>
    public class BaseServiceGUI : Form
    {
        protected TextBox txtLog;

        public BaseServiceGUI()
        {
            txtLog = new TextBox();
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Both;
            txtLog.WordWrap = false;
            txtLog.Dock = DockStyle.Fill;
            Controls.Add(txtLog);
            ClientSize = new System.Drawing.Size(700, 400);
        }

        /// <summary>
        /// Adds a line to the log; callable from any thread.
        /// </summary>
        public void AddLogText(string logText)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddLogText), logText);
                return;
            }
            txtLog.AppendText(logText + Environment.NewLine);
        }
    }
}
