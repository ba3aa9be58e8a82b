// Tests of 013_FendeVio through its COM-visible classes (colour conversion of a pixel buffer, an ICC profile written to a
// file and read back) and of slips mended in it.
using System;
using System.IO;
using FendeVio;
using Xunit;

public class FendeVioTests
{
	/// <summary>
	/// Writes through the wrapper's indexer, so the caller sets the matching count first to size
	/// the buffer.
	/// </summary>
	private static void Fill(RalteRex.IByteIndexProperty buffer, params byte[] values)
	{
		for (int i = 0; i < values.Length; i++) buffer[i] = values[i];
	}

	[Fact]
	public void RgbToCmykAndBack()
	{
		IRasterColorConverter converter = new FendeVio.RasterColorConverter();
		// This converter uses Startup and ConvertDirect, which takes both formats on each call;
		// the second one fixes the formats with Start, converts with Convert, then calls Stop.
		converter.Startup();
		converter.SourceBufferCount = 6;
		Fill(converter.SourceBuffer, 255, 0, 0, 128, 128, 128);
		converter.DestinationBufferCount = 8;
		// The 6 source bytes are two RGB pixels, and the 8 destination bytes are two CMYK pixels.
		converter.ConvertDirect(ConversionColorFormat.Rgb, ConversionColorFormat.Cmyk, 0, 0, 2, 1, 0, 0);
		var cmyk = new byte[8];
		for (int i = 0; i < 8; i++) cmyk[i] = converter.DestinationBuffer[i];
		// Pure red becomes C 0, M 255, Y 255, K 0; grey 128 becomes K 127 with no C, M or Y.
		Assert.Equal(new byte[] { 0, 255, 255, 0, 0, 0, 0, 127 }, cmyk);

		IRasterColorConverter back = new FendeVio.RasterColorConverter();
		back.Start(ConversionColorFormat.Cmyk, ConversionColorFormat.Rgb, null);
		back.SourceBufferCount = 8;
		Fill(back.SourceBuffer, cmyk);
		back.DestinationBufferCount = 6;
		back.Convert(0, 0, 2, 1, 0, 0);
		back.Stop();
		var rgb = new byte[6];
		for (int i = 0; i < 6; i++) rgb[i] = back.DestinationBuffer[i];
		// K 127 comes back as 128, so the round trip returns the exact bytes.
		Assert.Equal(new byte[] { 255, 0, 0, 128, 128, 128 }, rgb);
	}

	[Fact]
	public void IccProfile_WrittenToFile_HeaderAndTagsReadBack()
	{
		IIccProfileExtended profile = new FendeVio.IccProfileExtended();
		var header = (IIccHeader)profile.Header;
		header.DeviceClass = IccProfileClassType.DisplayClass;
		header.ColorSpace = IccColorspaceType.RgbData;
		header.Pcs = IccColorspaceType.XyzData;
		IIccTextTagType text = new FendeVio.IccTextTagType();
		text.Text = "Copyright test";
		IIccTag tags = new FendeVio.IccTag();
		IIccTagTypeBase types = new FendeVio.IccTagTypeBase();
		profile.AddTag((FendeVio.IccTagTypeBase)text.IccTagTypeBase, tags.CopyrightTag, types.TextTypeSignature);
		string path = Path.Combine(Path.GetTempPath(), "fendevio_" + Guid.NewGuid().ToString("N") + ".icc");
		profile.GenerateIccFile(path);

		IIccProfileExtended read = new FendeVio.IccProfileExtended();
		// Ctor with a path loads the file just written into a fresh profile.
		read.Ctor(path);
		var back = (IIccHeader)read.Header;
		Assert.Equal(IccProfileClassType.DisplayClass, back.DeviceClass);
		Assert.Equal(IccColorspaceType.RgbData, back.ColorSpace);
		Assert.Equal(IccColorspaceType.XyzData, back.Pcs);
		// The header's Size must equal the file's length in bytes.
		Assert.Equal((int)new FileInfo(path).Length, back.Size);
		Assert.Equal(1, ((IIccTagList)read.TagList).TagsCount);
		Assert.Equal(types.TextTypeSignature, read.GetTagTypeSignature(tags.CopyrightTag));
		var tag = (Leadtools.ColorConversion.IccTextTagType)read.GetTag(tags.CopyrightTag).TheObject;
		Assert.Equal("Copyright test", tag.Text);
	}

	[Fact]
	public void LookupTableBToA_PadAndDataAreRead()
	{
		IIccLookupTableBToATagType table = new FendeVio.IccLookupTableBToATagType();
		Assert.NotNull(table.Pad);
		// A fresh table reports a PadCount of 2 that matches its Pad.
		Assert.Equal(2, table.PadCount);
		Assert.NotNull(table.Data);
	}

	[Fact]
	public void LookupTableAToB_PadCountMatchesPad()
	{
		IIccLookupTableAToBTagType table = new FendeVio.IccLookupTableAToBTagType();
		Assert.Equal(2, table.PadCount);
	}

	[Fact]
	public void LookupTables_CtorWithoutMatrix_BuildTag()
	{
		IIccLookupTableAToBTagType aToB = new FendeVio.IccLookupTableAToBTagType();
		aToB.Ctor(3, 3, null, null); // the matrix is optional, but a null one was dereferenced
		Assert.Equal(3, aToB.InputChannels);
		IIccLookupTableBToATagType bToA = new FendeVio.IccLookupTableBToATagType();
		bToA.Ctor(3, 3, null, null);
		Assert.Equal(3, bToA.OutputChannels);
	}

	[Fact]
	public void LookupTables_WrappingATagWithCurves_ReadsItsCurves()
	{
		var curves = new Leadtools.ColorConversion.IccTagTypeBase[] { new Leadtools.ColorConversion.IccCurveTagType() };
		var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		// NonPublic binding reaches the wrapper's constructor that wraps an existing toolkit tag,
		// here one whose three curve arguments each hold a single curve.
		var bToA = (IIccLookupTableBToATagType)Activator.CreateInstance(typeof(FendeVio.IccLookupTableBToATagType), flags, null,
			new object[] { new Leadtools.ColorConversion.IccLookupTableBToATagType(1, 1, curves, curves, curves, null, null) }, null);
		Assert.NotNull(bToA.CurveM); // null: only a staged count enabled reading
		// The wrapper's curve counts come from the wrapped tag, which holds one curve, so
		// CurveBCount is 1.
		Assert.Equal(1, bToA.CurveBCount);
		var aToB = (IIccLookupTableAToBTagType)Activator.CreateInstance(typeof(FendeVio.IccLookupTableAToBTagType), flags, null,
			new object[] { new Leadtools.ColorConversion.IccLookupTableAToBTagType(1, 1, curves, curves, curves, null, null) }, null);
		Assert.NotNull(aToB.CurveA);
		Assert.Equal(1, aToB.CurveACount);
	}

	[Fact]
	public void NamedColourAndSiblings_CreatedByCom_CtorAndCountsWork()
	{
		IIccNamedColor2 named = new IccNamedColor2(); // the wrapped object stayed null
		// Counts staged before Ctor survive it: PrefixCount stays 4 after Ctor(7), and likewise
		// the curve keeps its 3 parameters and the list its 2 tags.
		named.PrefixCount = 4;
		named.Ctor(7);
		Assert.Equal(7, named.VendorFlag);
		Assert.Equal(4, named.PrefixCount);

		IIccParametricCurve curve = new IccParametricCurve();
		curve.ParametersCount = 3;
		curve.Ctor(IccFunctionsType.Function4Bytes);
		Assert.Equal(3, curve.ParametersCount);
		IIccTagList tags = new IccTagList();
		tags.TagsCount = 2;
		tags.Ctor();
		Assert.Equal(2, tags.TagsCount);
	}

	[Fact]
	public void MatrixAndLocalizedText_CreatedByCom_AreUsable()
	{
		IIccMatrix matrix = new IccMatrix(); // the constructor read the unset wrapped matrix and threw
		// ElementCount sizes Element before the write, and the value 65536 written there must
		// still be in place after Ctor.
		matrix.ElementCount = 12;
		matrix.Element[0] = 65536;
		matrix.Ctor();
		Assert.Equal(65536, matrix.Element[0]);

		IIccMultiLocalizedUnicode text = new IccMultiLocalizedUnicode();
		text.NameRecordsDataCount = 3;
		var copied = new IIccNameRecord[2];
		// Same argument order as the container copy: source index 1, destination 0 and length 2,
		// over three records.
		text.NameRecordsData.CopyTo(ref copied, 1, 0, 2);
		Assert.NotNull(copied[1]); // records 1 and 2, not only record 1
	}
}
