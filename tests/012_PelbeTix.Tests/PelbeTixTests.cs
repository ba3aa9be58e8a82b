// Tests of 012_PelbeTix through its COM-visible codecs wrapper (load, information, save and load back)
// and of the compression numbering slip mended in it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PelbeTix;
using RalteRex;
using Xunit;

public class PelbeTixTests
{
	/// <summary>
	/// Writes a 40 by 30 image, left half red and right half white, to a unique temp path; the name
	/// is appended after the GUID so it supplies the extension.
	/// </summary>
	private static string Picture(string name, ImageFormat format)
	{
		string path = Path.Combine(Path.GetTempPath(), "pelbetix_" + Guid.NewGuid().ToString("N") + name);
		using (var bmp = new Bitmap(40, 30, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Red, 0, 0, 20, 30); }
			bmp.Save(path, format);
		}
		return path;
	}

	private static IRasterCodecs Codecs()
	{
		IRasterCodecs codecs = new PelbeTix.RasterCodecs();
		// Startup runs before the codecs load or save anything.
		codecs.Startup();
		return codecs;
	}

	[Fact]
	public void LoadPngAndBmp_GetInformation_SaveJpegAndTiff_LoadBack()
	{
		var codecs = Codecs();
		string png = Picture(".png", ImageFormat.Png), bmp = Picture(".bmp", ImageFormat.Bmp);
		ICodecsImageInfo info = codecs.GetInformation(png, true);
		Assert.Equal(RasterImageFormat.Png, info.Format);
		Assert.Equal(40, info.Width);
		Assert.Equal(30, info.Height);
		Assert.Equal(1, info.TotalPages);
		Assert.Equal(RasterImageFormat.Bmp, ((ICodecsImageInfo)codecs.GetInformation(bmp, false)).Format);

		IRasterImage image = codecs.Load(bmp);
		Assert.Equal(40, image.Width);
		// ChangeExtension keeps the PNG's unique path, so the outputs sit beside it without
		// clashing.
		string jpg = Path.ChangeExtension(png, ".jpg"), tif = Path.ChangeExtension(png, ".tif");
		codecs.Save((RalteRex.RasterImage)codecs.Load(png), jpg, RasterImageFormat.Jpeg, 24);
		codecs.Save((RalteRex.RasterImage)image, tif, RasterImageFormat.Tif, 24);
		Assert.Equal(RasterImageFormat.Jpeg, ((ICodecsImageInfo)codecs.GetInformation(jpg, true)).Format);
		Assert.Equal(RasterImageFormat.Tif, ((ICodecsImageInfo)codecs.GetInformation(tif, true)).Format);
		IRasterImage back = codecs.Load(tif);
		Assert.Equal(40, back.Width);
		Assert.Equal(30, back.Height);
		// Pixel (5, 5) lies in the red half; it is read from the TIFF, since JPEG may shift
		// colours.
		var red = (IRasterColor)back.GetPixelColor(5, 5);
		Assert.Equal(255, red.R);
		Assert.Equal(0, red.G);
	}

	[Fact]
	public void Compression_FaxValuesReachTheToolkitAsFax()
	{
		// The wrapper hands its compression to the toolkit by number.
		Assert.Equal("TiffCcittG4Fax", ((Leadtools.Codecs.CodecsCompression)PelbeTix.CodecsCompression.TiffCcittG4Fax).ToString());
		Assert.Equal("TiffCcitt", ((Leadtools.Codecs.CodecsCompression)PelbeTix.CodecsCompression.TiffCcitt).ToString());
	}

	// Catches this fault: CopyFrom and CopyTo treated the element count as an end index, so a copy from a nonzero index came up short.
	[Fact]
	public void PsdLayerCopiesTakeTheRequestedCount()
	{
		IRasterCodecs codecs = new PelbeTix.RasterCodecs();
		// The collection is sized to 3 before anything is copied into it.
		codecs.PsdLayerInfoCount = 3;
		var source = new PelbeTix.CodecsPsdLayerInfo[4];
		for (int i = 0; i < source.Length; i++) { source[i] = new PelbeTix.CodecsPsdLayerInfo(); ((ICodecsPsdLayerInfo)source[i]).Name = "layer" + i; }
		// The source index 1, target 0 and count 3 fill positions 0 to 2 with layer1, layer2 and
		// layer3.
		codecs.PsdLayerInfo.CopyFrom(ref source, 1, 0, 3);
		var copied = new ICodecsPsdLayerInfo[2];
		// From collection index 1 two items go into copied, so copied holds layer2 and layer3.
		codecs.PsdLayerInfo.CopyTo(ref copied, 1, 0, 2);
		Assert.Equal("layer1", ((ICodecsPsdLayerInfo)codecs.PsdLayerInfo[0]).Name);
		Assert.Equal("layer2", copied[0].Name);
		Assert.Equal("layer3", copied[1].Name);
	}
}
