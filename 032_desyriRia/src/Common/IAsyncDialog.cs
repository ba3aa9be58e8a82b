/*
 * Progress-reporting window whose info text and title can only be set.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    public interface IAsyncDialog : IReportProgress, IWin32Window
    {
        String Info { set; }
        String Title { set; }
    }
}
