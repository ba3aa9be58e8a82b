// Example for 019_RalteRex (core imaging wrapper): plays a COM client. It creates RalteRex.RasterImage and the FendeNo
// commands by ProgId, loads an image it makes itself, runs Flip, Rotate, Resize, Crop and Grayscale through
// FendeNo.RasterCommand.Run, reads size and pixels back, paints the result into a bitmap and asks RasterSupport which
// features are locked (all of them: there is no licence).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;

namespace Examples
{
	public static class Part019
	{
		public static int Run(string[] args)
		{
			string dir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "part019");
			Directory.CreateDirectory(dir);
			GC.KeepAlive(typeof(RalteRex.RasterImage)); // load the COM server assembly, as registration would

			// The input: 64 x 32, left half red, right half blue, one green pixel at the top left.
			string input = Path.Combine(dir, "input.png");
			using (var bmp = new Bitmap(64, 32, PixelFormat.Format24bppRgb))
			{
				using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.Red); g.FillRectangle(Brushes.Blue, 32, 0, 32, 32); }
				bmp.SetPixel(0, 0, Color.Lime);
				bmp.Save(input, ImageFormat.Png);
			}

			var image = (RalteRex.IRasterImage)Interaction.CreateObject("RalteRex.RasImg");
			using (var loaded = Image.FromFile(input)) image.Ctor(loaded);
			Show("loaded", image);

			var runner = (FendeNo.IRasterCommand)Interaction.CreateObject("VALNODEXImgProc.RasCmd");

			var flip = (FendeNo.IFlipCommand)Interaction.CreateObject("VALNODEXImgProc.FlipCmd");
			flip.Horizontal = true;
			runner.Run(flip, (RalteRex.RasterImage)image);
			Show("flip (mirror)", image);

			var rotate = (FendeNo.IRotateCommand)Interaction.CreateObject("VALNODEXImgProc.RotateCmd");
			rotate.Angle = 9000;
			runner.Run(rotate, (RalteRex.RasterImage)image);
			Show("rotate 90", image);

			var target = (RalteRex.IRasterImage)Interaction.CreateObject("RalteRex.RasImg");
			target.Ctor(RalteRex.RasterMemoryFlags.Conventional, 64, 128, 24, RalteRex.RasterByteOrder.Bgr, RalteRex.RasterViewPerspective.TopLeft);
			var resize = (FendeNo.IResizeCommand)Interaction.CreateObject("VALNODEXImgProc.ResizeCmd");
			resize.DestinationImage = (RalteRex.RasterImage)target;
			runner.Run(resize, (RalteRex.RasterImage)image);
			image = target;
			Show("resize to 64 x 128", image);

			var crop = (FendeNo.ICropCommand)Interaction.CreateObject("VALNODEXImgProc.CropCmd");
			var rc = (RalteRex.IRectangle)Interaction.CreateObject("RalteRex.Rectangle");
			rc.X = 0; rc.Y = 0; rc.Width = 64; rc.Height = 64;
			crop.Rectangle = (RalteRex.Rectangle)rc;
			runner.Run(crop, (RalteRex.RasterImage)image);
			Show("crop to the top half", image);

			var gray = (FendeNo.IGrayscaleCommand)Interaction.CreateObject("VALNODEXImgProc.GrayscaleCmd");
			gray.BitsPerPixel = 8;
			runner.Run(gray, (RalteRex.RasterImage)image);
			Show("grayscale 8", image);

			// Paint into a bitmap of twice the size, as a host window would.
			string output = Path.Combine(dir, "painted.png");
			using (var canvas = new Bitmap(image.Width * 2, image.Height * 2))
			using (var g = Graphics.FromImage(canvas))
			using (var picture = image.ConvertToGdiPlusImage())
			{
				g.DrawImage(picture, new System.Drawing.Rectangle(0, 0, canvas.Width, canvas.Height));
				canvas.Save(output, ImageFormat.Png);
				Console.WriteLine("painted {0} x {1} into {2}; its top-left pixel is {3}", canvas.Width, canvas.Height, output, canvas.GetPixel(1, 1));
			}

			var support = (RalteRex.IRasterSupport)Interaction.CreateObject("RalteRex.RasSupport");
			support.Unlock(RalteRex.RasterSupportType.Document, "no key");
			int locked = 0;
			foreach (RalteRex.RasterSupportType type in Enum.GetValues(typeof(RalteRex.RasterSupportType)))
				if (support.IsLocked(type)) locked++;
			Console.WriteLine("RasterSupport: kernel {0}, {1} of {2} features locked (Document after Unlock: {3})", support.KernelType, locked,
				Enum.GetValues(typeof(RalteRex.RasterSupportType)).Length, support.IsLocked(RalteRex.RasterSupportType.Document) ? "locked" : "unlocked");
			return 0;
		}

		private static void Show(string step, RalteRex.IRasterImage image)
		{
			var tl = (RalteRex.IRasterColor)image.GetPixelColor(0, 0);
			var br = (RalteRex.IRasterColor)image.GetPixelColor(image.Height - 1, image.Width - 1);
			Console.WriteLine("{0,-22} {1} x {2}, {3} bpp, top-left RGB {4},{5},{6}, bottom-right RGB {7},{8},{9}", step, image.Width, image.Height, image.BitsPerPixel,
				tl.R, tl.G, tl.B, br.R, br.G, br.B);
		}
	}
}
