// Tests of 010_LorraVan through its COM interfaces: a container with a rectangle, a line and a text object is drawn over
// an image, and saved with AnnCodecs and loaded back. (The COM Draw takes a 32-bit device-context handle, which cannot
// carry a 64-bit one, so drawing goes through Graphics on the toolkit container the wrapper holds.)
using System;
using System.Drawing;
using System.IO;
using LorraVan;
using Xunit;

public class LorraVanTests
{
	/// <summary>
	/// Builds a container with a rectangle at (10, 10) sized 40 by 20, a line across y = 60 from x
	/// = 0 to 80, and a text object; the other tests read these numbers back.
	/// </summary>
	private static IAnnContainer Container()
	{
		IAnnRectangle bounds = new AnnRectangle();
		// The COM types are created empty and given their values through Ctor; the save test reads
		// 40 back as the width.
		bounds.Ctor(10, 10, 40, 20);
		IAnnRectangleObject rect = new AnnRectangleObject();
		rect.Bounds = (AnnRectangle)bounds;
		IAnnPoint start = new AnnPoint(), end = new AnnPoint();
		start.Ctor(0, 60); end.Ctor(80, 60);
		IAnnLineObject line = new AnnLineObject();
		line.StartPoint = (AnnPoint)start; line.EndPoint = (AnnPoint)end;
		IAnnTextObject text = new AnnTextObject();
		IAnnRectangle textBounds = new AnnRectangle();
		textBounds.Ctor(5, 70, 70, 20);
		text.AnnRectangleObject.Bounds = (AnnRectangle)textBounds;
		text.Text = "Befund";
		IAnnContainer container = new AnnContainer();
		// Setting ObjectsCount sizes the collection so slots 0 to 2 can be assigned.
		container.ObjectsCount = 3;
		container.Objects[0] = (AnnObject)rect.AnnObject;
		container.Objects[1] = (AnnObject)line.AnnObject;
		// The text object's base AnnObject is reached through its AnnRectangleObject part.
		container.Objects[2] = (AnnObject)text.AnnRectangleObject.AnnObject;
		return container;
	}

	[Fact]
	public void Container_DrawsItsObjectsOverTheImage()
	{
		var container = (Leadtools.Annotations.AnnContainer)((AnnContainer)Container()).TheObject;
		using (var bmp = new Bitmap(100, 100))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); container.Draw(g); }
			// The edge spans x 10 to 50 at y = 10, and y = 20 is halfway down the 20-high
			// rectangle.
			Assert.Equal(255, bmp.GetPixel(30, 10).R);     // rectangle's top edge (red pen)
			Assert.True(bmp.GetPixel(30, 10).G < 100);
			Assert.True(bmp.GetPixel(40, 60).G < 100);      // the line
			Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(30, 20).ToArgb()); // inside the rectangle: not filled
		}
	}

	[Fact]
	public void AnnCodecs_SaveAndLoadBack()
	{
		// A new GUID in the name keeps each run's file apart.
		string file = Path.Combine(Path.GetTempPath(), "lorravan_" + Guid.NewGuid().ToString("N") + ".ann");
		IAnnCodecs codecs = new AnnCodecs();
		// The container is written as XML to page 1, overwriting that page, and read back from
		// page 1 into an empty container.
		codecs.Save(file, (AnnContainer)Container(), AnnCodecsFormat.Xml, 1, AnnCodecsSavePageMode.Overwrite);
		IAnnContainer loaded = new AnnContainer();
		codecs.Load(file, (AnnContainer)loaded, 1);
		Assert.Equal(3, loaded.ObjectsCount);
		var objects = ((Leadtools.Annotations.AnnContainer)((AnnContainer)loaded).TheObject).Objects;
		var rect = Assert.IsType<Leadtools.Annotations.AnnRectangleObject>(objects[0]);
		Assert.Equal(40, rect.Bounds.Width);
		Assert.Equal(80, Assert.IsType<Leadtools.Annotations.AnnLineObject>(objects[1]).EndPoint.X);
		Assert.Equal("Befund", Assert.IsType<Leadtools.Annotations.AnnTextObject>(objects[2]).Text);
	}

	[Fact]
	public void UnitConverter_ConvertsAnglesAsAngles()
	{
		IAnnUnitConverter converter = new AnnUnitConverter();
		// The last argument compares to five decimal places.
		Assert.Equal(Math.PI, converter.Convert(180f, AnnAngularUnit.Degree, AnnAngularUnit.Radian), 5);
	}

	[Fact]
	public void ObjectsCount_AddsThatManyDistinctObjects()
	{
		IAnnContainer container = new AnnContainer();
		container.ObjectsCount = 2;
		var inContainer = ((Leadtools.Annotations.AnnContainer)((AnnContainer)container).TheObject).Objects;
		Assert.NotSame(inContainer[0], inContainer[1]);

		var group = new AnnGroupObject();
		// The group gets a fresh collection first, and inGroup keeps that same instance to inspect
		// after ObjectsCount fills it.
		var inGroup = ((Leadtools.Annotations.AnnGroupObject)group.TheObject).Objects = new Leadtools.RasterCollection<Leadtools.Annotations.AnnObject>();
		((IAnnGroupObject)group).ObjectsCount = 2;
		Assert.NotSame(inGroup[0], inGroup[1]);
	}

	[Fact]
	public void Objects_CopyTo_CopiesLengthItemsFromSourceIndex()
	{
		IAnnContainer container = Container();
		var copied = new IAnnObject[2];
		// The arguments read as source index 1, destination index 0 and length 2, so with three
		// objects both destination slots are filled.
		container.Objects.CopyTo(ref copied, 1, 0, 2);
		Assert.NotNull(copied[0]);
		Assert.NotNull(copied[1]); // objects 1 and 2, not only object 1
	}

	[Fact]
	public void Transformer_And_SolidBrush_WorkAsDocumented()
	{
		IAnnTransformer transformer = new AnnTransformer();
		transformer.Ctor(new AnnUnitConverter());
		RalteRex.ITransformer net = transformer.Transformer; // wrapped the annotation transformer itself and threw
		// A transformer built on a default AnnUnitConverter leaves the rectangle unchanged.
		Assert.Equal(new RectangleF(1, 2, 3, 4), net.RectangleToPhysical(RalteRex.RectangleF.FromRectangleF(new RectangleF(1, 2, 3, 4))).ToRectangleF());

		var red = new RalteRex.RasterColor();
		red.Ctor(255, 0, 0);
		IAnnSolidBrush brush = new AnnSolidBrush();
		// Ctor takes the colour the brush paints; Create then yields a System.Drawing SolidBrush
		// of it.
		brush.Ctor(red);
		using (var created = brush.Create(null, null)) // both arguments optional
			Assert.Equal(Color.Red.ToArgb(), Assert.IsType<SolidBrush>(created).Color.ToArgb());
	}
}
