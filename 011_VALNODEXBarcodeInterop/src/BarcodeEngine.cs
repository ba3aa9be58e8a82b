/*
 * Exposes the toolkit barcode engine to COM. Read and Write unwrap their wrapper arguments through
 * TheObject and call the wrapped engine, and Read keeps its results in an array that BarcodeData
 * and BarcodeDataCount expose. The symbologies Read looks for come from five search-type
 * properties, one per group. Each setter maps its group's flags to toolkit flags, stores them in
 * its slot of _groupSearchTypes, and rebuilds _barcodeSearchTypes as the union of all slots. Set
 * the search types before calling Read, since Read only uses the combined value. Startup and
 * Shutdown call static toolkit methods and use no instance state.
 */
using System;
using System.Runtime.InteropServices;
namespace VALNODEXBarcodeInterop
{
    [Guid("01651059-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisibleAttribute(true)] 
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXBarcode.BarcodeEngine")]
    public class BarcodeEngine : RalteRex.ObjectSafety,IBarcodeEngine
    {
        /// <summary>
        /// The wrapped toolkit engine. Read and Write act on it, and TheObject hands it to other
        /// wrappers.
        /// </summary>
        Leadtools.Barcode.BarcodeEngine _theObject;
 
 
        #region Constructor
 
        public BarcodeEngine()
        {
            _theObject = new Leadtools.Barcode.BarcodeEngine();
        }
 
        internal BarcodeEngine(object theObject)
        {
            // The cast throws InvalidCastException when theObject is some other type; null passes
            // the cast and is stored.
            _theObject = (Leadtools.Barcode.BarcodeEngine)theObject;
        }
 
        public virtual object TheObject
        {
          get { return _theObject; }
          // Same cast rule as the internal constructor.
          internal set { _theObject = (Leadtools.Barcode.BarcodeEngine)value; }
        }
        #endregion
        #region BarcodeEngine Members

            void IBarcodeEngine.Startup(BarcodeMajorTypeFlags flags)
{
	// The flags are cast by numeric value, not by name, so each BarcodeMajorTypeFlags member must
	// keep the toolkit's value.
	Leadtools.Barcode.BarcodeEngine.Startup((Leadtools.Barcode.BarcodeMajorTypeFlags)flags);
}

	void IBarcodeEngine.Shutdown()
{
 Leadtools.Barcode.BarcodeEngine.Shutdown();
}

	void IBarcodeEngine.Read(RalteRex.RasterImage image,RalteRex.Rectangle searchRectangle,BarcodeUnit units,BarcodeReadFlags  flags,int multipleMaxCount,Barcode1d code1d,BarcodeReadPdf codePdf,BarcodeColor codeColor)
{
// Cleared first, so a Read that throws or gets no list leaves no results from an earlier call:
// BarcodeData then returns null and BarcodeDataCount returns 0.
_barcodeData = null;
Leadtools.Barcode.BarcodeEngine engineObject;
                //Get Engine Object
		 engineObject=_theObject;
// Each wrapper argument is unwrapped through TheObject, and a null wrapper reaches the toolkit as
// null.
Leadtools.RasterImage _Arg0=(image==null?null:((Leadtools.RasterImage)image.TheObject));
System.Drawing.Rectangle _Arg1=searchRectangle.ToRectangle();
// The symbologies searched come from the search-type properties set, every group together, not from
// any argument of this method.
Leadtools.Barcode.BarcodeSearchTypeFlags _Arg2=(Leadtools.Barcode.BarcodeSearchTypeFlags)_barcodeSearchTypes;
// Units and flags are cast to the toolkit enums further down by numeric value, so the wrapper
// enums must keep the toolkit's values.
BarcodeUnit _Arg3=units;
BarcodeReadFlags _Arg4=flags;
// multipleMaxCount is passed on unchanged, and any limits on it are the toolkit's.
int _Arg5=multipleMaxCount;
Leadtools.Barcode.Barcode1d _Arg6=(code1d==null?null:((Leadtools.Barcode.Barcode1d)code1d.TheObject));
Leadtools.Barcode.BarcodeReadPdf _Arg7=(codePdf==null?null:((Leadtools.Barcode.BarcodeReadPdf)codePdf.TheObject));
Leadtools.Barcode.BarcodeColor _Arg8=(codeColor==null?null:((Leadtools.Barcode.BarcodeColor)codeColor.TheObject));
// The toolkit returns a collection. It is copied below into a plain array so the index property
// can wrap slots by position.
Leadtools.RasterCollection<Leadtools.Barcode.BarcodeData> list=engineObject.Read(_Arg0,_Arg1,_Arg2,(Leadtools.Barcode.BarcodeUnit)_Arg3,(Leadtools.Barcode.BarcodeReadFlags)_Arg4,_Arg5,_Arg6,_Arg7,_Arg8);
	if (list!=null)
{
 // Example: if three barcodes are found, the array has length 3, and BarcodeDataCount reports 3
 // until the next Read or count assignment.
 _barcodeData = new Leadtools.Barcode.BarcodeData[list.Count];
                for (int i = 0; i < list.Count; i++)
{
	// Each slot holds the same object the collection returned, not a copy.
	_barcodeData[i] = list[i];
 }
	}
}

	void IBarcodeEngine.Write(RalteRex.RasterImage image,BarcodeData data,BarcodeColor codeColor,BarcodeWriteFlags flags,Barcode1d code1d,BarcodeWritePdf codePdf,BarcodeWriteDatamatrix codeDatamatrix,BarcodeWriteQr codeQr,RalteRex.Rectangle sizeRectangle)
{
Leadtools.Barcode.BarcodeEngine engineObject;
                //Get Engine Object
		 engineObject=_theObject;
// Arguments are unwrapped as in Read; null wrappers become null toolkit arguments.
Leadtools.RasterImage _Arg0=(image==null?null:((Leadtools.RasterImage)image.TheObject));
Leadtools.Barcode.BarcodeData _Arg1=(data==null?null:((Leadtools.Barcode.BarcodeData)data.TheObject));
Leadtools.Barcode.BarcodeColor _Arg2=(codeColor==null?null:((Leadtools.Barcode.BarcodeColor)codeColor.TheObject));
BarcodeWriteFlags _Arg3=flags;
Leadtools.Barcode.Barcode1d _Arg4=(code1d==null?null:((Leadtools.Barcode.Barcode1d)code1d.TheObject));
Leadtools.Barcode.BarcodeWritePdf _Arg5=(codePdf==null?null:((Leadtools.Barcode.BarcodeWritePdf)codePdf.TheObject));
Leadtools.Barcode.BarcodeWriteDatamatrix _Arg6=(codeDatamatrix==null?null:((Leadtools.Barcode.BarcodeWriteDatamatrix)codeDatamatrix.TheObject));
Leadtools.Barcode.BarcodeWriteQr _Arg7=(codeQr==null?null:((Leadtools.Barcode.BarcodeWriteQr)codeQr.TheObject));
System.Drawing.Rectangle _Arg8=sizeRectangle.ToRectangle();
// Write changes no state in this wrapper, so the results of the last Read stay as they were.
engineObject.Write(_Arg0,_Arg1,_Arg2,(Leadtools.Barcode.BarcodeWriteFlags)_Arg3,_Arg4,_Arg5,_Arg6,_Arg7,_Arg8);
}

IBarcodeDataIndexProperty IBarcodeEngine.BarcodeData
{
	get
{
// The array is null before any Read, after a Read with no result list, and until BarcodeDataCount
// is set.
if(_barcodeData==null)
return null;
// A new index object is made on each get, but all of them share this engine's array, so a write
// through any one shows in later reads here.
return new BarcodeDataIndexProperty(_barcodeData);
}

}

int IBarcodeEngine.BarcodeDataCount
{
get
{
if(_barcodeData!=null)
return _barcodeData.Length;
return 0;
}

set
{
// Replaces the results with value slots, all null, and reading any of them gives null. A negative
// value throws OverflowException. A value of 0 gives an empty array, so BarcodeData then returns
// an index object, not null.
_barcodeData = new Leadtools.Barcode.BarcodeData[value];
}

}

Barcode1dSearchTypeFlags IBarcodeEngine.Barcode1dSearchType
{
	get
{
// Returns the flags as last set, not a value rebuilt from the combined toolkit flags.
return _barcode1dSearchTypeFlags;
}

	// Setting this group replaces only its own bits in the combined search flags, so a QR,
	// DataMatrix, PDF or Code One selection stays searched.
	set
{
            _barcode1dSearchTypeFlags = value;
// _barcodeSearchTypes is used as scratch here. It is cleared, filled with this group's mapped
// flags, and then replaced with the union that SearchTypes returns.
_barcodeSearchTypes = 0;
// Each flag is mapped by name with an all-bits test. A flag made of several bits is mapped only
// when every one of its bits is set, and bits with no listed flag are dropped.
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dAustralianPost) == Barcode1dSearchTypeFlags.Barcode1dAustralianPost)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dAustralianPost;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCodabar) == Barcode1dSearchTypeFlags.Barcode1dCodabar)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCodabar;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode11) == Barcode1dSearchTypeFlags.Barcode1dCode11)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCode11;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode128) == Barcode1dSearchTypeFlags.Barcode1dCode128)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCode128;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode3Of9) == Barcode1dSearchTypeFlags.Barcode1dCode3Of9)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCode3Of9;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode93) == Barcode1dSearchTypeFlags.Barcode1dCode93)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCode93;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCodeInterleaved2Of5) == Barcode1dSearchTypeFlags.Barcode1dCodeInterleaved2Of5)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCodeInterleaved2Of5;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCodeStandard2Of5) == Barcode1dSearchTypeFlags.Barcode1dCodeStandard2Of5)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dCodeStandard2Of5;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEan13) == Barcode1dSearchTypeFlags.Barcode1dEan13)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dEan13;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEan8) == Barcode1dSearchTypeFlags.Barcode1dEan8)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dEan8;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEanext2) == Barcode1dSearchTypeFlags.Barcode1dEanext2)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dEanext2;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEanext5) == Barcode1dSearchTypeFlags.Barcode1dEanext5)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dEanext5;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dMsi) == Barcode1dSearchTypeFlags.Barcode1dMsi)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dMsi;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dPatchcode) == Barcode1dSearchTypeFlags.Barcode1dPatchcode)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dPatchcode;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dPlanet) == Barcode1dSearchTypeFlags.Barcode1dPlanet)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dPlanet;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dPostnet) == Barcode1dSearchTypeFlags.Barcode1dPostnet)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dPostnet;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dReadAnyType) == Barcode1dSearchTypeFlags.Barcode1dReadAnyType)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dReadAnyType;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dReadAnyTypeNoRss14) == Barcode1dSearchTypeFlags.Barcode1dReadAnyTypeNoRss14)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dReadAnyTypeNoRss14;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRm4scc) == Barcode1dSearchTypeFlags.Barcode1dRm4scc)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dRm4scc;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14) == Barcode1dSearchTypeFlags.Barcode1dRss14)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dRss14;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14Expanded) == Barcode1dSearchTypeFlags.Barcode1dRss14Expanded)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dRss14Expanded;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14ExpandedStacked) == Barcode1dSearchTypeFlags.Barcode1dRss14ExpandedStacked)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dRss14ExpandedStacked;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14Limited) == Barcode1dSearchTypeFlags.Barcode1dRss14Limited)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dRss14Limited;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14Stacked) == Barcode1dSearchTypeFlags.Barcode1dRss14Stacked)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dRss14Stacked;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUccean128) == Barcode1dSearchTypeFlags.Barcode1dUccean128)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dUccean128;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUpcVersionA) == Barcode1dSearchTypeFlags.Barcode1dUpcVersionA)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dUpcVersionA;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUpcVersionE) == Barcode1dSearchTypeFlags.Barcode1dUpcVersionE)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dUpcVersionE;
if((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUsps4bc) == Barcode1dSearchTypeFlags.Barcode1dUsps4bc)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Barcode1dUsps4bc;
// Group 0 is the 1D slot. Example: with QrCode already in slot 1 and Barcode1dEan13 set here, the
// union is QrCode | Barcode1dEan13.
_barcodeSearchTypes = SearchTypes(0);
}

}

BarcodeQrReadSearchTypeFlags IBarcodeEngine.ReadBarcodeQrSearchType
{
	get
{
return _barcodeQrReadSearchTypeFlags;
}

	// Like every search-type setter, this builds its own flags afresh and keeps those chosen
	// through the other groups.
	set
{
            _barcodeQrReadSearchTypeFlags = value;
// As in the 1D setter, _barcodeSearchTypes holds only this group's flags until SearchTypes
// returns.
_barcodeSearchTypes = 0;
if((_barcodeQrReadSearchTypeFlags & BarcodeQrReadSearchTypeFlags.QrCode) == BarcodeQrReadSearchTypeFlags.QrCode)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.QrCode;
// Slot 1. Only QrCode is mapped, so any other bit in value is kept for the getter but never
// reaches Read.
_barcodeSearchTypes = SearchTypes(1);
}

}

BarcodeDataMatrixReadSearchTypeFlags IBarcodeEngine.ReadBarcodeDMSearchType
{
	get
{
return _barcodeDataMatrixReadSearchTypeFlags;
}

	set
{
            _barcodeDataMatrixReadSearchTypeFlags = value;
_barcodeSearchTypes = 0;
if((_barcodeDataMatrixReadSearchTypeFlags & BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadRectangle) == BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadRectangle)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.DatamatrixReadRectangle;
if((_barcodeDataMatrixReadSearchTypeFlags & BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSmall) == BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSmall)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.DatamatrixReadSmall;
if((_barcodeDataMatrixReadSearchTypeFlags & BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSquare) == BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSquare)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.DatamatrixReadSquare;
// Slot 2, the DataMatrix read group.
_barcodeSearchTypes = SearchTypes(2);
}

}

BarcodePdfSearchTypeFlags IBarcodeEngine.BarcodePdfSearchType
{
	get
{
return _barcodePdfSearchTypeFlags;
}

	set
{
            _barcodePdfSearchTypeFlags = value;
_barcodeSearchTypes = 0;
if((_barcodePdfSearchTypeFlags & BarcodePdfSearchTypeFlags.Pdf417) == BarcodePdfSearchTypeFlags.Pdf417)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.Pdf417;
if((_barcodePdfSearchTypeFlags & BarcodePdfSearchTypeFlags.MicroPdf417) == BarcodePdfSearchTypeFlags.MicroPdf417)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.MicroPdf417;
// Slot 3. Choosing both Pdf417 and MicroPdf417 puts both toolkit flags in the slot.
_barcodeSearchTypes = SearchTypes(3);
}

}

BarcodeCodeOneReadSearchTypeFlags IBarcodeEngine.ReadBarcodeCodeOneSearchType
{
	get
{
return _barcodeCodeOneReadSearchTypeFlags;
}

	set
{
            _barcodeCodeOneReadSearchTypeFlags = value;
_barcodeSearchTypes = 0;
if((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAnyType) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAnyType)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.ReadCodeOneAnyType;
if((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAtoH) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAtoH)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.ReadCodeOneAtoH;
if((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneS) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneS)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.ReadCodeOneS;
if((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneT) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneT)
_barcodeSearchTypes |= Leadtools.Barcode.BarcodeSearchTypeFlags.ReadCodeOneT;
// Slot 4 is the last slot of the five-element array, so a sixth group would need a larger array.
_barcodeSearchTypes = SearchTypes(4);
}

}

/// <summary>
/// Takes the flags a search-type setter has just built in _barcodeSearchTypes as its group's own,
/// in place of those the group had, and returns the flags of every group together.
/// </summary>
private Leadtools.Barcode.BarcodeSearchTypeFlags SearchTypes(int group)
{
// group must be 0 to 4; any other index throws IndexOutOfRangeException.
_groupSearchTypes[group] = _barcodeSearchTypes;
Leadtools.Barcode.BarcodeSearchTypeFlags searchTypes = 0;
// The union is rebuilt from all five slots each time, so clearing a group removes its flags. Slots
// that were never set hold 0 and add nothing.
foreach (Leadtools.Barcode.BarcodeSearchTypeFlags groupSearchTypes in _groupSearchTypes)
searchTypes |= groupSearchTypes;
return searchTypes;
}
        #endregion
        #region Run Levels

        /// <summary>
        /// Holds the results of the last Read, or the empty slots made by setting BarcodeDataCount.
        /// Every index property handed out shares this array by reference.
        /// </summary>
        private Leadtools.Barcode.BarcodeData[] _barcodeData;
        /// <summary>
        /// The union of all groups that Read passes on. It is 0 until a search-type setter runs, so
        /// a Read before any setter passes no search types.
        /// </summary>
        private Leadtools.Barcode.BarcodeSearchTypeFlags _barcodeSearchTypes;
        // The toolkit flags of each group: 1D, QR read, DataMatrix read, PDF, Code One read.
        private Leadtools.Barcode.BarcodeSearchTypeFlags[] _groupSearchTypes = new Leadtools.Barcode.BarcodeSearchTypeFlags[5];
        /// <summary>
        /// These five fields keep each group's flags as the caller gave them, and only the getters
        /// read them.
        /// </summary>
        private Barcode1dSearchTypeFlags _barcode1dSearchTypeFlags;
        private BarcodeQrReadSearchTypeFlags _barcodeQrReadSearchTypeFlags;
        private BarcodeDataMatrixReadSearchTypeFlags _barcodeDataMatrixReadSearchTypeFlags;
        private BarcodePdfSearchTypeFlags _barcodePdfSearchTypeFlags;
        private BarcodeCodeOneReadSearchTypeFlags _barcodeCodeOneReadSearchTypeFlags;
        #endregion 
    }
}
