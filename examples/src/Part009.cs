// Example for 009_MedicalViewer (medical viewer control): plays the host form. It shows a MedicalViewer with two cells
// (a 3-frame image and a gray ramp), sets a window level on the second, selects the first and animates it, stops the
// animation, removes the first cell and prints what the viewer reports. An optional argument saves a screen shot (PNG)
// taken while both cells are shown.
using System;
using System.Drawing;
using System.Windows.Forms;
using Leadtools;
using Leadtools.MedicalViewer;

namespace Examples
{
	public static class Part009
	{
		public static int Run(string[] args)
		{
			var form = new Form { Text = "Part009", ClientSize = new Size(400, 200), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
			var viewer = new MedicalViewer(1, 2) { Dock = DockStyle.Fill };
			form.Controls.Add(viewer);
			form.Show();

			var first = new MedicalViewerCell { Image = Frames(3) };
			var second = new MedicalViewerCell { Image = Ramp() };
			viewer.Cells.Add(first);
			viewer.Cells.Add(second);
			second.SetActionProperties(MedicalViewerActionType.WindowLevel, new MedicalViewerWindowLevel(Color.Black, Color.White, 128, 128, MedicalViewerLookupTableType.Linear));
			first.Selected = true;
			first.Animation.Animated = true;
			Pump(500);
			Console.WriteLine("cells: {0}, first selected: {1}, animated: {2}, frame: {3}", viewer.Cells.Count, first.Selected, first.Animation.Animated, first.Image.Page);
			if (args.Length > 0)
				using (var shot = new Bitmap(form.Width, form.Height))
				{
					using (var g = Graphics.FromImage(shot))
						g.CopyFromScreen(form.Location, Point.Empty, form.Size);
					shot.Save(args[0]);
				}

			first.Animation.Animated = false;
			viewer.Cells.Remove(first);
			Pump(200);
			var level = (MedicalViewerWindowLevel)second.GetActionProperties(MedicalViewerActionType.WindowLevel);
			Console.WriteLine("after remove: cells: {0}, animated: {1}, window level of the remaining cell: width {2}, center {3}", viewer.Cells.Count, first.Animation.Animated, level.Width, level.Center);
			form.Close();
			return 0;
		}

		private static void Pump(int ms)
		{
			for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; System.Threading.Thread.Sleep(20))
				Application.DoEvents();
		}

		private static RasterImage Frames(int count)
		{
			RasterImage image = null;
			for (int n = 0; n < count; n++)
				using (var bmp = new Bitmap(64, 64))
				{
					using (var g = Graphics.FromImage(bmp))
					{
						g.Clear(Color.FromArgb(60 * n, 40, 200 - 60 * n));
						g.FillEllipse(Brushes.White, 8 + 16 * n, 24, 16, 16);
					}
					if (image == null) image = new RasterImage(bmp); else image.AddPage(new RasterImage(bmp));
				}
			return image;
		}

		private static RasterImage Ramp()
		{
			using (var bmp = new Bitmap(256, 64))
			{
				for (int x = 0; x < 256; x++)
					for (int y = 0; y < 64; y++)
						bmp.SetPixel(x, y, Color.FromArgb(x, x, x));
				return new RasterImage(bmp);
			}
		}
	}
}
