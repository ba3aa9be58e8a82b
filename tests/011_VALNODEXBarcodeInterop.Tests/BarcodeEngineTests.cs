// Test of 011_VALNODEXBarcodeInterop (barcode wrapper) as a COM client uses it: a Code 128 barcode is written into an image and
// read back from it.
using System.Drawing;
using System.Text;
using RalteRex;
using VALNODEXBarcodeInterop;
using Xunit;

public class BarcodeEngineTests
{
	[Fact]
	public void Write_ThenRead_GivesTheDataBack()
	{
		IRasterImage image = new RalteRex.RasterImage();
		using (var bmp = new Bitmap(320, 120)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.White); image.Ctor(bmp); }
		IBarcodeEngine engine = new BarcodeEngine();
		engine.Startup(BarcodeMajorTypeFlags.Barcodes1d);

		byte[] text = Encoding.ASCII.GetBytes("H16-4711");
		IBarcodeData data = new BarcodeData();
		data.DataCount = text.Length;
		for (int i = 0; i < text.Length; i++) data.Data[i] = text[i];
		data.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCode128;
		data.Location = new RalteRex.Rectangle(new System.Drawing.Rectangle(20, 20, 280, 80));
		engine.Write((RalteRex.RasterImage)image, (BarcodeData)data, new BarcodeColor(), BarcodeWriteFlags.None, new Barcode1d(), null, null, null, new RalteRex.Rectangle(new System.Drawing.Rectangle(0, 0, 280, 80)));
		int bars = 0;
		for (int x = 0; x < 320; x++) if (((IRasterColor)image.GetPixelColor(60, x)).R == 0) bars++;
		Assert.InRange(bars, 40, 240);                                      // black bars drawn across the row, within the place
		Assert.Equal(255, ((IRasterColor)image.GetPixelColor(60, 10)).R);   // left of the place: untouched

		engine.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCode128;
		engine.Read((RalteRex.RasterImage)image, new RalteRex.Rectangle(), BarcodeUnit.ScanlinesPerPixels, BarcodeReadFlags.None, 0, new Barcode1d(), null, null);
		engine.Shutdown();

		Assert.Equal(1, engine.BarcodeDataCount);
		IBarcodeData found = engine.BarcodeData[0];
		var bytes = new byte[found.DataCount];
		for (int i = 0; i < bytes.Length; i++) bytes[i] = found.Data[i];
		Assert.Equal("H16-4711", Encoding.ASCII.GetString(bytes));
		Assert.Equal(Barcode1dSearchTypeFlags.Barcode1dCode128, found.Barcode1dSearchType);
		Assert.True(found.Location.ToRectangle().IntersectsWith(new System.Drawing.Rectangle(20, 20, 280, 80)));
	}
}
