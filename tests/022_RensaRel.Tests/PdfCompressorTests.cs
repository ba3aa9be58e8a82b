// Test of 022_RensaRel (PDF compressor wrapper) as a COM client uses it: two images inserted, the PDF written and read back.
using System.Drawing;
using System.IO;
using System.Text;
using PdfSharp.Pdf.IO;
using RalteRex;
using RensaRel;
using Xunit;

public class PdfCompressorTests
{
	private static RalteRex.RasterImage Image(int width, int height, Color color)
	{
		using (var bmp = new Bitmap(width, height))
		{
			using (var g = Graphics.FromImage(bmp)) g.Clear(color);
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return (RalteRex.RasterImage)image;
		}
	}

	[Fact]
	public void InsertTwoImages_Write_GivesAPdfOfTwoPages()
	{
		string file = Path.Combine(Path.GetTempPath(), "h16_022_test.pdf");
		IPdfCompressor pdf = new PdfCompressor();
		pdf.Insert(Image(96, 48, Color.Red));
		pdf.Insert(Image(48, 96, Color.Blue));
		pdf.Write(file);
		pdf.Dispose();

		byte[] bytes = File.ReadAllBytes(file);
		Assert.Equal("%PDF-", Encoding.ASCII.GetString(bytes, 0, 5));
		using (var document = PdfReader.Open(file, PdfDocumentOpenMode.Import))
		{
			Assert.Equal(2, document.PageCount);
			Assert.Equal(72, document.Pages[0].Width.Point, 1);   // 96 pixels at 96 dpi = 1 inch
			Assert.Equal(36, document.Pages[0].Height.Point, 1);
		}
	}
}
