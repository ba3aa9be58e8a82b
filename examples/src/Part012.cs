// Example for the codecs wrapper 012_PelbeTix, the colour-conversion wrapper 013_FendeVio and the special-effects painter
// 024_VALNODEXSpecialEffectsInterop: plays a COM client. It creates the classes by ProgId, loads a PNG and a BMP it writes
// itself, reads their information, saves them as JPEG and TIFF and loads those back; converts a pixel buffer RGB -> CMYK -> RGB;
// writes an ICC profile into a file and reads its header back; and paints a gradient, a frame and 3D text into a bitmap.
// The painter's COM methods take 32-bit device-context handles, which cannot carry a 64-bit GDI+ handle under Mono, so the
// painting goes through Graphics on the toolkit object the COM class holds (TheObject).
using System;
using System.Drawing;
using System.IO;
using Microsoft.VisualBasic;
using Fx = Leadtools.SpecialEffects;

namespace Examples
{
	public static class Part012
	{
		public static int Run(string[] args)
		{
			// Load the COM server assemblies, as registration would.
			GC.KeepAlive(typeof(PelbeTix.RasterCodecs)); GC.KeepAlive(typeof(FendeVio.RasterColorConverter));
			GC.KeepAlive(typeof(VALNODEXSpecialEffectsInterop.SpecialEffectsProcessor)); GC.KeepAlive(typeof(RalteRex.RasterImage));
			string dir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "part012");
			Directory.CreateDirectory(dir);

			// 012: codecs.
			string png = Path.Combine(dir, "input.png"), bmp = Path.Combine(dir, "input.bmp");
			using (var picture = new Bitmap(64, 48, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
			{
				using (var g = Graphics.FromImage(picture)) { g.Clear(Color.White); g.FillEllipse(Brushes.DarkRed, 8, 8, 32, 32); }
				picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
				picture.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
			}
			var codecs = (PelbeTix.IRasterCodecs)Interaction.CreateObject("VALNODEXCodecs.RasCodecs");
			codecs.Startup();
			foreach (var file in new[] { png, bmp }) Info(codecs, file);
			var image = codecs.Load(png);
			string jpg = Path.Combine(dir, "output.jpg"), tif = Path.Combine(dir, "output.tif");
			codecs.Save(image, jpg, RalteRex.RasterImageFormat.Jpeg, 24);
			codecs.Save(codecs.Load(bmp), tif, RalteRex.RasterImageFormat.Tif, 24);
			foreach (var file in new[] { jpg, tif })
			{
				var back = (RalteRex.IRasterImage)codecs.Load(file);
				Console.WriteLine("012 loaded back {0}: {1} x {2}, {3} bpp", Path.GetFileName(file), back.Width, back.Height, back.BitsPerPixel);
				Info(codecs, file);
			}

			// 013: colour conversion of two pixels, RGB -> CMYK -> RGB.
			var converter = (FendeVio.IRasterColorConverter)Interaction.CreateObject("VALNODEXClrConv.RasClrCnv");
			converter.Startup();
			converter.SourceBufferCount = 6;
			byte[] rgb = { 200, 40, 40, 128, 128, 128 };
			for (int i = 0; i < rgb.Length; i++) converter.SourceBuffer[i] = rgb[i];
			converter.DestinationBufferCount = 8;
			converter.ConvertDirect(FendeVio.ConversionColorFormat.Rgb, FendeVio.ConversionColorFormat.Cmyk, 0, 0, 2, 1, 0, 0);
			var cmyk = new byte[8];
			for (int i = 0; i < 8; i++) cmyk[i] = converter.DestinationBuffer[i];
			converter.SourceBufferCount = 8;
			for (int i = 0; i < 8; i++) converter.SourceBuffer[i] = cmyk[i];
			converter.DestinationBufferCount = 6;
			converter.Start(FendeVio.ConversionColorFormat.Cmyk, FendeVio.ConversionColorFormat.Rgb, null);
			converter.Convert(0, 0, 2, 1, 0, 0);
			converter.Stop();
			var again = new byte[6];
			for (int i = 0; i < 6; i++) again[i] = converter.DestinationBuffer[i];
			Console.WriteLine("013 RGB {0} -> CMYK {1} -> RGB {2}", string.Join(",", rgb), string.Join(",", cmyk), string.Join(",", again));

			// 013: an ICC profile with a copyright tag, written into a file and read back.
			var profile = (FendeVio.IIccProfileExtended)Interaction.CreateObject("VALNODEXClrConv.ProfExtended");
			var header = (FendeVio.IIccHeader)profile.Header;
			header.DeviceClass = FendeVio.IccProfileClassType.DisplayClass;
			header.ColorSpace = FendeVio.IccColorspaceType.RgbData;
			header.Pcs = FendeVio.IccColorspaceType.XyzData;
			var text = (FendeVio.IIccTextTagType)Interaction.CreateObject("VALNODEXClrConv.TxtTag");
			text.Text = "Example profile";
			var tags = (FendeVio.IIccTag)Interaction.CreateObject("VALNODEXClrConv.Tag");
			var types = (FendeVio.IIccTagTypeBase)Interaction.CreateObject("VALNODEXClrConv.TagBase");
			profile.AddTag((FendeVio.IccTagTypeBase)text.IccTagTypeBase, tags.CopyrightTag, types.TextTypeSignature);
			string icc = Path.Combine(dir, "example.icc");
			profile.GenerateIccFile(icc);
			var read = (FendeVio.IIccProfileExtended)Interaction.CreateObject("VALNODEXClrConv.ProfExtended");
			read.Ctor(icc);
			var readHeader = (FendeVio.IIccHeader)read.Header;
			Console.WriteLine("013 ICC {0}: size {1}, class {2}, colour space {3}, PCS {4}, {5} tag(s)", Path.GetFileName(icc), readHeader.Size, readHeader.DeviceClass,
				readHeader.ColorSpace, readHeader.Pcs, ((FendeVio.IIccTagList)read.TagList).TagsCount);

			// 024: a gradient, a frame and 3D text.
			var processor = (VALNODEXSpecialEffectsInterop.SpecialEffectsProcessor)Interaction.CreateObject("VALNODEXSpecEffcts.SpecialEffectsProcessor");
			var painter = (Fx.SpecialEffectsProcessor)processor.TheObject;
			string painted = Path.Combine(dir, "effects.png");
			using (var canvas = new Bitmap(200, 100))
			{
				using (var g = Graphics.FromImage(canvas))
				using (var font = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold, GraphicsUnit.Pixel))
				{
					painter.GradientFillRectangle(g, new Rectangle(0, 0, 200, 100), (Fx.SpecialEffectsGradientStyle)VALNODEXSpecialEffectsInterop.SpecialEffectsGradientStyle.LineLToR, Color.Navy, Color.LightSkyBlue, 32);
					var inner = painter.DrawFrame(g, new Rectangle(0, 0, 200, 100), (Fx.SpecialEffectsFrameStyleFlags)(VALNODEXSpecialEffectsInterop.SpecialEffectsFrameStyleFlags.OuterRaised | VALNODEXSpecialEffectsInterop.SpecialEffectsFrameStyleFlags.AdjustRectangle),
						4, Color.Goldenrod, 1, Color.White, Color.Gray, 2, Color.White, Color.Black);
					painter.Draw3dText(g, "3D", inner, (Fx.SpecialEffectsTextStyle)VALNODEXSpecialEffectsInterop.SpecialEffectsTextStyle.BlockShadow,
						(Fx.SpecialEffectsTextAlignmentFlags)(VALNODEXSpecialEffectsInterop.SpecialEffectsTextAlignmentFlags.HorizontalCenter | VALNODEXSpecialEffectsInterop.SpecialEffectsTextAlignmentFlags.VerticalCenter),
						3, 3, Color.OrangeRed, Color.Black, Color.White, font, null);
					Console.WriteLine("024 frame drawn, inner rectangle {0}", inner);
				}
				canvas.Save(painted, System.Drawing.Imaging.ImageFormat.Png);
				Console.WriteLine("024 painted {0}: gradient left {1}, right {2}, frame {3}", painted, canvas.GetPixel(20, 50), canvas.GetPixel(180, 20), canvas.GetPixel(4, 50));
			}
			return 0;
		}

		private static void Info(PelbeTix.IRasterCodecs codecs, string file)
		{
			var info = (PelbeTix.ICodecsImageInfo)codecs.GetInformation(file, true);
			Console.WriteLine("012 information {0}: {1}, {2} x {3}, {4} bpp, {5} page(s)", Path.GetFileName(file), info.Format, info.Width, info.Height, info.BitsPerPixel, info.TotalPages);
		}
	}
}
