namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Window messages and hit-test codes used by the window procedures of the controls.
	/// </summary>
	internal static class Window
	{
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int HTCAPTION = 2;
	}
}
