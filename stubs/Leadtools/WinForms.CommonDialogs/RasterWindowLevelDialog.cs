// Stands in for the imaging toolkit's window-level dialog (Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog):
// a small form with the low and high levels and OK/Cancel. On OK it fills LookupTable with the ramp from StartColor to
// EndColor between Low and High (RasterPalette.WindowLevelFillLookupTable) over the image's value range
// (2^(HighBit-LowBit+1) entries), and with AutoProcess applies it to Image (RasterImage.WindowLevel).
// Dialog strings are kept per id (default: a plain caption for those the form shows, the id's name for the others).
// Left as they are: preview, zoom and range display options (stored).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.WinForms.CommonDialogs.Color
{
	public class RasterColorDialogHelpEventArgs : EventArgs
	{
		public RasterColorDialogHelpEventArgs(RasterColorDialogHelpName dialog) { Dialog = dialog; }
		public RasterColorDialogHelpName Dialog { get; private set; }
	}

	public class RasterColorDialogString
	{
		public RasterColorDialogString(string defaultString, RasterColorDialogStringsId id) { String = defaultString; DialogStringId = id; }
		public RasterColorDialogStringsId DialogStringId { get; private set; }
		public string String { get; set; }
		public override string ToString() { return String; }
	}

	public class RasterWindowLevelDialog
	{
		private static readonly Dictionary<RasterColorDialogStringsId, string> Strings = new Dictionary<RasterColorDialogStringsId, string>
		{
			{ RasterColorDialogStringsId.WindowLevelCaption, "Window Level" }, { RasterColorDialogStringsId.WindowLevelLowLevel, "Low level" },
			{ RasterColorDialogStringsId.WindowLevelHighLevel, "High level" }, { RasterColorDialogStringsId.WindowLevelOk, "OK" },
			{ RasterColorDialogStringsId.WindowLevelCancel, "Cancel" }, { RasterColorDialogStringsId.WindowLevelHelp, "Help" }
		};
		public static RasterColorDialogString GetDialogString(RasterColorDialogStringsId id)
		{
			string s;
			return new RasterColorDialogString(Strings.TryGetValue(id, out s) ? s : id.ToString(), id);
		}
		public static void SetDialogString(RasterColorDialogString dialogString) { Strings[dialogString.DialogStringId] = dialogString.String; }
		private static string Text(RasterColorDialogStringsId id) { return GetDialogString(id).String; }

		public event EventHandler<RasterColorDialogHelpEventArgs> Help;

		public RasterImage Image { get; set; }
		public bool AutoProcess { get; set; } = true;
		public bool ZoomToFit { get; set; }
		public bool ShowPreview { get; set; } = true;
		public bool ShowHelp { get; set; }
		public bool ShowZoomLevel { get; set; } = true;
		public bool ShowRange { get; set; } = true;
		public bool Signed { get; set; }
		public int LowBit { get; set; }
		public int HighBit { get; set; } = 7;
		public int Low { get; set; }
		public int High { get; set; } = 255;
		public int Factor { get; set; }
		public RasterColor StartColor { get; set; } = new RasterColor(0, 0, 0);
		public RasterColor EndColor { get; set; } = new RasterColor(255, 255, 255);
		public RasterPaletteWindowLevelFlags WindowLevelFlags { get; set; } = RasterPaletteWindowLevelFlags.Linear;
		public RasterColor[] LookupTable { get; set; } = new RasterColor[0];

		public DialogResult ShowDialog(IWin32Window owner)
		{
			int max = (1 << Math.Max(1, Math.Min(16, HighBit - LowBit + 1))) - 1, min = Signed ? -(max + 1) / 2 : 0;
			if (Signed) max = max / 2;
			using (var form = new Form { Text = Text(RasterColorDialogStringsId.WindowLevelCaption), FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(260, 120), StartPosition = FormStartPosition.CenterParent })
			{
				var low = new NumericUpDown { Minimum = min, Maximum = max, Value = Math.Max(min, Math.Min(max, Low)), Location = new Point(110, 12), Width = 130 };
				var high = new NumericUpDown { Minimum = min, Maximum = max, Value = Math.Max(min, Math.Min(max, High)), Location = new Point(110, 42), Width = 130 };
				var ok = new Button { Text = Text(RasterColorDialogStringsId.WindowLevelOk), DialogResult = DialogResult.OK, Location = new Point(84, 82) };
				var cancel = new Button { Text = Text(RasterColorDialogStringsId.WindowLevelCancel), DialogResult = DialogResult.Cancel, Location = new Point(170, 82) };
				form.Controls.AddRange(new Control[] {
					new Label { Text = Text(RasterColorDialogStringsId.WindowLevelLowLevel), Location = new Point(10, 14), AutoSize = true }, low,
					new Label { Text = Text(RasterColorDialogStringsId.WindowLevelHighLevel), Location = new Point(10, 44), AutoSize = true }, high, ok, cancel });
				if (ShowHelp)
				{
					var help = new Button { Text = Text(RasterColorDialogStringsId.WindowLevelHelp), Location = new Point(4, 82), Width = 70 };
					help.Click += delegate { if (Help != null) Help(this, new RasterColorDialogHelpEventArgs(RasterColorDialogHelpName.WindowLevel)); };
					form.Controls.Add(help);
				}
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				var result = owner == null || owner.Handle == IntPtr.Zero ? form.ShowDialog() : form.ShowDialog(owner);
				if (result != DialogResult.OK) return result;
				Low = (int)low.Value;
				High = (int)high.Value;
			}
			var table = new RasterColor[max - min + 1];
			RasterPalette.WindowLevelFillLookupTable(table, StartColor, EndColor, Low - min, High - min, LowBit, HighBit, min, max, Factor, WindowLevelFlags);
			LookupTable = table;
			if (AutoProcess && Image != null) Image.WindowLevel(LowBit, HighBit, table, RasterWindowLevelMode.PaintAndProcessing);
			return DialogResult.OK;
		}
	}
}
