// Test of 011_VALNODEXBarcodeInterop (barcode wrapper) as a COM client uses it: the toolkit's barcode features are locked (no
// licence), so writing a Code 128 barcode and reading QR codes are refused with the wrapper's *Locked codes and nothing is done.
using System.Drawing;
using System.Text;
using RalteRex;
using VALNODEXBarcodeInterop;
using Xunit;

public class BarcodeEngineTests
{
	private static IRasterImage WhiteImage()
	{
		IRasterImage image = new RalteRex.RasterImage();
		using (var bmp = new Bitmap(320, 120)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.White); image.Ctor(bmp); }
		return image;
	}

	[Fact]
	public void Write_IsRefusedWhileLocked_AndDrawsNothing()
	{
		IRasterImage image = WhiteImage();
		IBarcodeEngine engine = new BarcodeEngine();
		byte[] text = Encoding.ASCII.GetBytes("H16-4711");
		IBarcodeData data = new BarcodeData();
		data.DataCount = text.Length;
		for (int i = 0; i < text.Length; i++) data.Data[i] = text[i];
		data.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCode128;
		data.Location = new RalteRex.Rectangle(new System.Drawing.Rectangle(20, 20, 280, 80));

		var e = Assert.Throws<Leadtools.Barcode.BarcodeException>(() => engine.Write((RalteRex.RasterImage)image, (BarcodeData)data, new BarcodeColor(), BarcodeWriteFlags.None, new Barcode1d(), null, null, null, new RalteRex.Rectangle(new System.Drawing.Rectangle(0, 0, 280, 80))));
		Assert.Equal((int)BarcodeExceptionCode.Barcode1dLocked, (int)e.Code);
		for (int x = 0; x < 320; x++) Assert.Equal(255, ((IRasterColor)image.GetPixelColor(60, x)).R);   // no bar drawn
	}

	[Fact]
	public void Read_IsRefusedWhileLocked_AndFindsNothing()
	{
		IBarcodeEngine engine = new BarcodeEngine();
		engine.ReadBarcodeQrSearchType = BarcodeQrReadSearchTypeFlags.QrCode;
		var e = Assert.Throws<Leadtools.Barcode.BarcodeException>(() => engine.Read((RalteRex.RasterImage)WhiteImage(), new RalteRex.Rectangle(), BarcodeUnit.ScanlinesPerPixels, BarcodeReadFlags.None, 0, null, null, null));
		Assert.Equal((int)BarcodeExceptionCode.QrReadLocked, (int)e.Code);
		Assert.Equal(0, engine.BarcodeDataCount);
	}

	// Each search-type setter replaces only its own group's symbologies: set again it drops the group's earlier ones, and the
	// other groups stay (Code 11 too is a 1D symbology the engine searches). The engine's Read is refused for the first locked
	// family it is asked to search (1D before QR).
	[Fact]
	public void SearchTypeSetters_ReplaceOnlyTheirOwnGroup()
	{
		IBarcodeData data = new BarcodeData();
		data.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCode128 | Barcode1dSearchTypeFlags.Barcode1dCodabar;
		data.ReadBarcodeQrSearchType = BarcodeQrReadSearchTypeFlags.QrCode;
		data.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCodabar;
		Assert.Equal(0x0900000000000003UL, (ulong)((Leadtools.Barcode.BarcodeData)((BarcodeData)data).TheObject).SearchType);

		IBarcodeEngine engine = new BarcodeEngine();
		System.Func<int> read = () => (int)Assert.Throws<Leadtools.Barcode.BarcodeException>(() => engine.Read((RalteRex.RasterImage)WhiteImage(), new RalteRex.Rectangle(), BarcodeUnit.ScanlinesPerPixels, BarcodeReadFlags.None, 0, null, null, null)).Code;
		engine.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCode128;
		engine.ReadBarcodeQrSearchType = BarcodeQrReadSearchTypeFlags.QrCode;
		Assert.Equal((int)BarcodeExceptionCode.Barcode1dLocked, read());
		engine.Barcode1dSearchType = Barcode1dSearchTypeFlags.None;
		Assert.Equal((int)BarcodeExceptionCode.QrReadLocked, read());
		engine.Barcode1dSearchType = Barcode1dSearchTypeFlags.Barcode1dCode11;
		Assert.Equal((int)BarcodeExceptionCode.Barcode1dLocked, read());
	}
}
