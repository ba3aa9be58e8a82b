// Test of 021_VALNODEXMrcInterop (MRC segmentation wrapper) as a COM client uses it: an image with a dark text line on white is
// segmented into background and text, the segments are reported through the COM event, the MRC file is saved and loaded again.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using RalteRex;
using VALNODEXMrcInterop;
using Xunit;

/// <summary>
/// Only the red channel is checked after the MRC round trip, which is enough to tell the black
/// block (0) from the white sheet (255).
/// </summary>
public class MrcSegmenterTests
{
	[Fact]
	public void SegmentImage_SplitsBackgroundAndText_AndTheSavedFileGivesTheImageBack()
	{
		IRasterImage image = new RalteRex.RasterImage();
		// The 60×40 white bitmap gets one black block covering columns 10–39 and rows 10–15, and
		// every other pixel stays white; the checks below rely on these bounds.
		using (var bmp = new Bitmap(60, 40))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 10, 10, 30, 6); }
			image.Ctor(bmp);
		}
		IRasterColor white = new RalteRex.RasterColor(), black = new RalteRex.RasterColor();
		white.Ctor(255, 255, 255); black.Ctor(0, 0, 0);
		IMrcSegmenter segmenter = new MrcSegmenter();
		segmenter.Ctor((RalteRex.RasterImage)image, (RalteRex.RasterColor)white, (RalteRex.RasterColor)black);
		IMrcSegmentImageOptions options = new MrcSegmentImageOptions();
		// With SegmentWithBackground the background comes back as a segment of its own, so the
		// enumeration below reports two segments, not one.
		options.Ctor(1, 50, 30, 128, 50, MrcSegmentImageFlags.SegmentWithBackground);
		segmenter.SegmentImage((RalteRex.RasterImage)image, (MrcSegmentImageOptions)options);

		// The handler is attached and the event enabled before EnumerateSegments, because the
		// segments arrive through the event during that call; each argument is cast to
		// IMrcSegmentData to read its type and rectangle.
		var segments = new List<KeyValuePair<MrcSegmentType, System.Drawing.Rectangle>>();
		((MrcSegmenter)segmenter).OnEnumerateSegments += (s, data, id) => segments.Add(new KeyValuePair<MrcSegmentType, System.Drawing.Rectangle>(((IMrcSegmentData)data).SegmentType, ((IMrcSegmentData)data).ImageSegment.ToRectangle()));
		segmenter.EnableEvent(MrcSegmenterEventsIDs.OnEnumerateSegments);
		Assert.Equal(2, segmenter.EnumerateSegments());
		Assert.Equal(MrcSegmentType.Background, segments[0].Key);
		// The text segment's rectangle must match the painted block exactly: left 10, top 10,
		// width 30, height 6.
		Assert.Equal(new System.Drawing.Rectangle(10, 10, 30, 6), segments[1].Value);

		// A fixed temp file name, so each run overwrites the previous output.
		string file = Path.Combine(Path.GetTempPath(), "h16_021_test.mrc");
		IMrcCompressionOptions compression = new MrcCompressionOptions();
		compression.Ctor(MrcMaskCompression.Jbig, MrcPictureCompression.Jpeg, 50, MrcGrayscaleCompression2BitCoder.Jbig2, MrcGrayscaleCompression8BitCoder.GrayscaleJpeg, 50, MrcTextCompression2BitCoder.Jbig2Bit);
		segmenter.SaveImage((RalteRex.RasterImage)image, file, MrcImageFormat.Mrc, (MrcCompressionOptions)compression, null);
		Assert.Equal(1, segmenter.GetPagesCount(file));
		// The file holds one page, and it is loaded as page 1, so page numbers start at 1 here.
		IRasterImage loaded = segmenter.LoadImage(file, 1);
		Assert.Equal(60, loaded.Width);
		// GetPixelColor takes row then column: (12, 20) is row 12, column 20, inside the block,
		// and (2, 2) lies in the white margin.
		Assert.Equal(0, ((IRasterColor)loaded.GetPixelColor(12, 20)).R);
		Assert.Equal(255, ((IRasterColor)loaded.GetPixelColor(2, 2)).R);
	}
}
