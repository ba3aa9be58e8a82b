// Test of 020_SelnoFen (JPEG 2000 engine wrapper) as a COM client uses it: an image is saved with an XML box, loaded again, and
// the box is read back from the file.
using System.Drawing;
using System.IO;
using System.Text;
using RalteRex;
using SelnoFen;
using Xunit;

public class Jpeg2000EngineTests
{
	[Fact]
	public void SaveWithXmlBox_ThenLoad_KeepsTheImageAndTheBox()
	{
		IRasterImage image = new RalteRex.RasterImage();
		using (var bmp = new Bitmap(32, 24)) { using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Red, 4, 4, 8, 8); } image.Ctor(bmp); }
		var codecs = new PelbeTix.RasterCodecs();
		IJpeg2000Engine engine = new Jpeg2000Engine();
		byte[] xml = Encoding.UTF8.GetBytes("<patient id=\"4711\"/>");
		engine.XmlBoxesCount = 1;
		IXmlBox box = engine.XmlBoxes[0];
		box.DataCount = xml.Length;
		for (int i = 0; i < xml.Length; i++) box.Data[i] = xml[i];
		engine.SetXmlBoxes(Jpeg2000FileFormat.LeadJp2);

		string file = Path.Combine(Path.GetTempPath(), "h16_020_test.jp2");
		engine.Save(codecs, file, (RalteRex.RasterImage)image, Jpeg2000FileFormat.LeadJp2, 24, 20);
		IRasterImage loaded = engine.Load(codecs, file, 0, PelbeTix.CodecsLoadByteOrder.Bgr);
		Assert.Equal(32, loaded.Width);
		Assert.Equal(24, loaded.Height);
		Assert.Equal(255, ((IRasterColor)loaded.GetPixelColor(6, 6)).R);
		Assert.Equal(0, ((IRasterColor)loaded.GetPixelColor(6, 6)).G);

		IXmlBox read = engine.ReadXmlBox(file, 0);
		var bytes = new byte[read.DataCount];
		for (int i = 0; i < bytes.Length; i++) bytes[i] = read.Data[i];
		Assert.Equal("<patient id=\"4711\"/>", Encoding.UTF8.GetString(bytes));
	}
}
