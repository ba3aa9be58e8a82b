// Test of 022_RensaRel (PDF compressor wrapper) as a COM client uses it: the toolkit's PDF saving is locked (no licence), so
// inserting an image and writing the PDF are refused with RasterException(PdfNotEnabled) and no file is written.
using System.Drawing;
using System.IO;
using RalteRex;
using RensaRel;
using Xunit;

public class PdfCompressorTests
{
	[Fact]
	public void InsertAndWrite_AreRefusedWhileLocked_AndWriteNoFile()
	{
		IRasterImage image = new RalteRex.RasterImage();
		using (var bmp = new Bitmap(96, 48)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red); image.Ctor(bmp); }
		string file = Path.Combine(Path.GetTempPath(), "h16_022_test.pdf");
		File.Delete(file);
		IPdfCompressor pdf = new PdfCompressor();

		var e = Assert.Throws<Leadtools.RasterException>(() => pdf.Insert((RalteRex.RasterImage)image));
		Assert.Equal((int)RasterExceptionCode.PdfNotEnabled, (int)e.Code);
		e = Assert.Throws<Leadtools.RasterException>(() => pdf.Write(file));
		Assert.Equal((int)RasterExceptionCode.PdfNotEnabled, (int)e.Code);
		pdf.Dispose();
		Assert.False(File.Exists(file));
	}

	[Fact]
	public void SegmentsInfo_CopyTo_CopiesLengthItemsFromSourceIndex()
	{
		IPdfCompressor pdf = new PdfCompressor();
		pdf.SegmentsInfoCount = 3;
		var copied = new IPdfCompressorSegmentsInfo[2];
		pdf.SegmentsInfo.CopyTo(ref copied, 1, 0, 2);
		Assert.NotNull(copied[1]); // segments 1 and 2, not only segment 1
		pdf.Dispose();
	}
}
