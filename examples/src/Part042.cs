// 042: the setup script creates IxleNex.SetupHelper and calls its two methods.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Examples
{
	public static class Part042
	{
		public static int Run(string[] args)
		{
			dynamic helper = Microsoft.VisualBasic.Interaction.CreateObject("IxleNex.SetupHelper");
			try { Console.WriteLine("Local system account: " + helper.GetLocalSystemAccountName()); }
			catch (Exception e) { Console.WriteLine("Local system account: " + e.GetType().Name + ": " + e.Message); }
			// The dialog is shown; with no one at the screen it is cancelled after two seconds.
			var cancel = new System.Windows.Forms.Timer { Interval = 2000 };
			cancel.Tick += (s, e) => { foreach (Form f in Application.OpenForms) { f.DialogResult = DialogResult.Cancel; f.Close(); } };
			cancel.Start();
			Console.WriteLine("Chosen file: '" + helper.GetFileOpenDialog("Choose the licence file", "Text|*.txt|All|*.*", false, true) + "'");
			return 0;
		}
	}
}
