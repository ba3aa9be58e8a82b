// Example for the four image-processing command wrappers 015_AlvoRia (colour), 016_VALNODEXImageProcessingCoreInter (core and
// document cleanup), 017_VALNODEXImageProcessingEffectsIn (effects) and 018_VALNODEXImageProcessingSpecialEf (special effects):
// plays a COM client. It creates one command of each part by ProgId, sets its properties, runs it on an image it makes itself
// through FendeNo.RasterCommand.Run and reads the changed pixels back; the dot removal, a document-cleanup command, is refused
// (DocumentNotEnabled) while the toolkit's Document support is locked and leaves the speck; a swirl of 45 degrees about the image's centre turns the pixels round it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.VisualBasic;

namespace Examples
{
	public static class Part015
	{
		public static int Run(string[] args)
		{
			// Load the COM server assemblies, as registration would.
			GC.KeepAlive(typeof(RalteRex.RasterImage)); GC.KeepAlive(typeof(AlvoRia.PosterizeCommand));
			GC.KeepAlive(typeof(VALNODEXImageProcessingCoreInterop.DotRemoveCommand)); GC.KeepAlive(typeof(VALNODEXImageProcessingEffectsInterop.AddNoiseCommand));
			GC.KeepAlive(typeof(VALNODEXImageProcessingSpecialEffectsInterop.PixelateCommand));

			// The input: 32 x 16, a light gray (200) background, a dark-red square at the left, one black speck of 2 x 2 at the right.
			var image = (RalteRex.IRasterImage)Interaction.CreateObject("RalteRex.RasImg");
			using (var bmp = new Bitmap(32, 16, PixelFormat.Format24bppRgb))
			{
				using (var g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.FromArgb(200, 200, 200));
					g.FillRectangle(new SolidBrush(Color.FromArgb(90, 10, 10)), 2, 2, 8, 8);
					g.FillRectangle(Brushes.Black, 24, 6, 2, 2);
				}
				image.Ctor(bmp);
			}
			var runner = (FendeNo.IRasterCommand)Interaction.CreateObject("VALNODEXImgProc.RasCmd");
			Show("input", image);

			// 015: posterize to 4 levels per channel.
			var posterize = (AlvoRia.IPosterizeCommand)Interaction.CreateObject("VALNODEXImgProcClr.PosterizeCmd");
			posterize.Levels = 4;
			runner.Run(posterize, (RalteRex.RasterImage)image);
			Show("015 posterize 4", image);

			// 016: dot removal, a document-cleanup command: refused while the toolkit's Document support is locked.
			var dots = (VALNODEXImageProcessingCoreInterop.IDotRemoveCommand)Interaction.CreateObject("VALNODEXImgProcCore.DotRemoveCmd");
			dots.Ctor(VALNODEXImageProcessingCoreInterop.DotRemoveCommandFlags.None, 1, 1, 4, 4);
			((VALNODEXImageProcessingCoreInterop.DotRemoveCommand)dots).OnDotRemove +=
				(ref VALNODEXImageProcessingCoreInterop.RemoveStatus status, int black, int white, RalteRex.Rectangle box, int region, RalteRex.RasterImage img) =>
					Console.WriteLine("  OnDotRemove: dot at {0}, {1} dark pixels, status {2}", box.ToRectangle(), black, status);
			dots.EnableEvent(VALNODEXImageProcessingCoreInterop.DotRemoveCommandEventsIDs.OnDotRemove);
			try { runner.Run(dots, (RalteRex.RasterImage)image); }
			catch (Leadtools.RasterException e) { Console.WriteLine("  016 dot remove refused: {0} ({1})", e.Code, (int)e.Code); }
			Show("016 dot remove", image);

			// 017: add noise of up to 10 % to the red channel.
			var noise = (VALNODEXImageProcessingEffectsInterop.IAddNoiseCommand)Interaction.CreateObject("VALNODEXImgProcEffects.AddNoiseCmd");
			noise.Range = 100;
			noise.Channel = FendeNo.RasterColorChannel.Red;
			runner.Run(noise, (RalteRex.RasterImage)image);
			Show("017 add noise (red)", image);

			// 018: pixelate into 8 x 8 cells of their average colour.
			var pixelate = (VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand)Interaction.CreateObject("VALNODEXImgProcSpecEffcts.PixelateCmd");
			pixelate.CellWidth = 8; pixelate.CellHeight = 8; pixelate.Opacity = 100;
			pixelate.Flags = VALNODEXImageProcessingSpecialEffectsInterop.PixelateCommandFlags.Average | VALNODEXImageProcessingSpecialEffectsInterop.PixelateCommandFlags.Rectangle;
			runner.Run(pixelate, (RalteRex.RasterImage)image);
			Show("018 pixelate 8 x 8", image);

			// 018: swirl by 45 degrees (in hundredths) about the centre, less with distance: the pixels near the centre turn.
			var swirl = (VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand)Interaction.CreateObject("VALNODEXImgProcSpecEffcts.SwirlCmd");
			var center = (RalteRex.IPoint)Interaction.CreateObject("RalteRex.Point");
			center.X = 16; center.Y = 8;
			swirl.Ctor(4500, (RalteRex.Point)center);
			Console.WriteLine("  swirl changed: {0}", runner.Run(swirl, (RalteRex.RasterImage)image));
			Show("018 swirl 45 degrees", image);
			return 0;
		}

		private static void Show(string step, RalteRex.IRasterImage image)
		{
			Func<int, int, string> rgb = (row, column) => { var c = (RalteRex.IRasterColor)image.GetPixelColor(row, column); return c.R + "," + c.G + "," + c.B; };
			Console.WriteLine("{0,-22} square {1}  background {2}  speck {3}", step, rgb(5, 5), rgb(13, 16), rgb(6, 24));
		}
	}
}
