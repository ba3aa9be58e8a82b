// Test of 020_SelnoFen (JPEG 2000 engine wrapper) as a COM client uses it: the toolkit's JPEG 2000 feature is locked (no
// licence), so saving and loading are refused with RasterException(J2kLocked) and no file is written.
using System.Drawing;
using System.IO;
using RalteRex;
using SelnoFen;
using Xunit;

public class Jpeg2000EngineTests
{
	[Fact]
	public void SaveAndLoad_AreRefusedWhileLocked_AndWriteNoFile()
	{
		IRasterImage image = new RalteRex.RasterImage();
		using (var bmp = new Bitmap(32, 24)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.White); image.Ctor(bmp); }
		var codecs = new PelbeTix.RasterCodecs();
		IJpeg2000Engine engine = new Jpeg2000Engine();
		string file = Path.Combine(Path.GetTempPath(), "h16_020_test.jp2");
		File.Delete(file);

		var e = Assert.Throws<Leadtools.RasterException>(() => engine.Save(codecs, file, (RalteRex.RasterImage)image, Jpeg2000FileFormat.LeadJp2, 24, 20));
		Assert.Equal((int)RasterExceptionCode.J2kLocked, (int)e.Code);
		Assert.False(File.Exists(file));
		e = Assert.Throws<Leadtools.RasterException>(() => engine.Load(codecs, file, 0, PelbeTix.CodecsLoadByteOrder.Bgr));
		Assert.Equal((int)RasterExceptionCode.J2kLocked, (int)e.Code);
	}

	[Fact]
	public void AssociationBoxes_CopyTo_CopiesLengthItemsFromSourceIndex()
	{
		IJpeg2000Engine engine = new Jpeg2000Engine();
		engine.AssociationBoxesCount = 3;
		var copied = new IAssociationBox[2];
		engine.AssociationBoxes.CopyTo(ref copied, 1, 0, 2);
		Assert.NotNull(copied[1]); // boxes 1 and 2, not only box 1
	}
}
