/*
 * Wraps a toolkit barcode-data object for COM clients, passes most properties straight through to
 * it, and translates between the interop flag enums and the toolkit's single combined search-type
 * value. Each of the eight group setters turns its interop flags into toolkit bits in a scratch
 * field. It then calls SearchTypes with its own slot number, and SearchTypes stores those bits in
 * that slot and writes back the OR of the seeded search type and all eight slots. Each group
 * getter works the other way: it reads the wrapped object's current combined value and picks out
 * only the bits of its own group, so it also sees bits that came from the seed or from another
 * group. A separate string array and byte array hold the results of the two Convert methods. They
 * are sized through the count setters and kept outside the wrapped object.
 */
using RalteRex;
using Leadtools.Barcode;
using System.Runtime.InteropServices;
using System;

namespace VALNODEXBarcodeInterop
{
   /// <summary>
   /// Defines information about a barcode that is returned after a successful read.
   /// </summary>
   [ProgId("VALNODEXBarcode.BarcodeData")]
   [ComVisible(true)]
   [Guid("01651058-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   public class BarcodeData : ObjectSafety, IBarcodeData
   {
      /// <summary>
      /// The toolkit object that every forwarding member reads and writes. The public constructor
      /// creates it, the internal one receives it, and the TheObject setter can replace it. No
      /// member checks it for null before using it, so a null here makes the first forwarding call
      /// throw NullReferenceException.
      /// </summary>
      private Leadtools.Barcode.BarcodeData _theObject;
      /// <summary>
      /// Filled by ConvertToStringArray from the wrapped object's Data, or replaced with an array
      /// of nulls by the StringsArrayCount setter. It stays null until one of those runs; until
      /// then StringsArray returns null and StringsArrayCount returns 0.
      /// </summary>
      private string[] _stringData;
      /// <summary>
      /// Filled by ConvertFromStringArray, or replaced with a zero-filled array by the
      /// BytesArrayCount setter. It is separate from the wrapped object's Data, so changing it does
      /// not change what the Data or DataCount members return.
      /// </summary>
      private byte[] _byteData;
      /// <summary>
      /// Scratch value that each group setter clears and rebuilds from its own flags just before
      /// calling SearchTypes, which copies it into that group's slot. Between setter calls it holds
      /// only the bits of the group that was set last, and no getter reads it.
      /// </summary>
      private BarcodeSearchTypeFlags _barcodeSearchTypes = 0;
      /// <summary>
      /// The wrapped object's search type, captured when this wrapper is built. SearchTypes ORs it
      /// into every value it returns, so a bit present here stays set in the wrapped object
      /// whatever the group setters are given. Example: with a seed of 0x1, giving the 1D setter
      /// None still writes back 0x1.
      /// </summary>
      private BarcodeSearchTypeFlags _wrappedSearchTypes = 0;
      // The toolkit bits of each group, in the order of the group setters below.
      private BarcodeSearchTypeFlags[] _groupSearchTypes = new BarcodeSearchTypeFlags[8];

      /// <summary>
      /// Cache for the 1D group. The getter resets it and rebuilds it from the wrapped object on
      /// every read, and the setter overwrites it with the caller's value before mapping it, so it
      /// holds the result of whichever of the two ran last.
      /// </summary>
      private Barcode1dSearchTypeFlags _barcode1dSearchTypeFlags;
      /// <summary>
      /// Cache for the QR read group, used like the 1D cache. This group maps to a single toolkit
      /// value, so the cache holds either None or QrCode.
      /// </summary>
      private BarcodeQrReadSearchTypeFlags _barcodeQrReadSearchTypeFlags;
      /// <summary>
      /// Cache for the QR write group. Like the other caches, nothing reads it outside its own
      /// property, and its value after a get says nothing about what was last set.
      /// </summary>
      private BarcodeQrWriteSearchTypeFlags _barcodeQrWriteSearchTypeFlags;
      /// <summary>
      /// Cache for the DataMatrix read group, which has three toolkit values to map.
      /// </summary>
      private BarcodeDataMatrixReadSearchTypeFlags _barcodeDataMatrixReadSearchTypeFlags;
      /// <summary>
      /// Cache for the DataMatrix write group. The setter stores the caller's value here, and the
      /// getter rebuilds it from the combined toolkit value on the next read.
      /// </summary>
      private BarcodeDataMatrixWriteSearchTypeFlags _barcodeDataMatrixWriteSearchTypeFlags;
      /// <summary>
      /// Cache for the PDF group, which covers the plain and micro variants.
      /// </summary>
      private BarcodePdfSearchTypeFlags _barcodePdfSearchTypeFlags;
      /// <summary>
      /// Cache for the Code One read group. It is overwritten both when the property is read and
      /// when it is set.
      /// </summary>
      private BarcodeCodeOneReadSearchTypeFlags _barcodeCodeOneReadSearchTypeFlags;
      /// <summary>
      /// Cache for the Code One write group, the last group. Its setter uses slot 7 of
      /// _groupSearchTypes.
      /// </summary>
      private BarcodeCodeOneWriteSearchTypeFlags _barcodeCodeOneWriteSearchTypeFlags;

      /// <summary>
      /// BarcodeData Constructor.
      /// </summary>
      public BarcodeData()
      {
         // A fresh toolkit object is created here so that every forwarding member has an object to
         // call on. Its default search type becomes the seed that every later group setter keeps.
         _theObject = new Leadtools.Barcode.BarcodeData();
         // Keeps the wrapped object's search type, so the group setters OR their bits onto it
         // instead of starting from zero.
         _wrappedSearchTypes = _theObject.SearchType;
      }//BarcodeData()

      /// <summary>
      /// Wraps a toolkit object created elsewhere. It seeds the combined search type from that
      /// object in the same way as the public constructor, so group setters called later keep the
      /// bits the object already had.
      /// </summary>
      internal BarcodeData(object theObject)
      {
         // A non-null argument of any other type throws InvalidCastException here. A null argument
         // passes this cast and leaves _theObject null.
         _theObject = (Leadtools.Barcode.BarcodeData)theObject;
         // With a null argument this read throws NullReferenceException, so the constructor only
         // completes for a real toolkit object.
         _wrappedSearchTypes = _theObject.SearchType;
      }

      /// <summary>
      /// The object.
      /// </summary>
      public virtual object TheObject
      {
         // Returns the reference held in _theObject, so anything done through it is seen by every
         // forwarding member of this wrapper.
         get
         {
            return _theObject;
         }

         // Only the wrapped object is replaced. The seeded search type and the bits of each group
         // keep their earlier state, so a following group setter ORs onto bits taken from the
         // previous object.
         internal set
         {
            // A non-null value of any other type throws InvalidCastException. A null value is
            // accepted, and the next forwarding member called then throws NullReferenceException.
            _theObject = (Leadtools.Barcode.BarcodeData)value;
         }
      }//TheObject

      #region IBarcodeData Members

      /// <summary>
      /// Duplicated Index.
      /// </summary>
      int IBarcodeData.DuplicatedIndex
      {
         get
         {
            // Read straight from the wrapped object on each call, with nothing cached, so it
            // reflects the object's state at the moment of the call.
            return _theObject.DuplicatedIndex;
         }
      }//IBarcodeData.DuplicatedIndex

      /// <summary>
      /// Is Duplicated.
      /// </summary>
      bool IBarcodeData.IsDuplicated
      {
         get
         {
            // Pass-through with a getter only, so COM clients can read this value but cannot set
            // it through this interface.
            return _theObject.IsDuplicated;
         }
      }//IBarcodeData.IsDuplicated

      /// <summary>
      /// Duplicate Count.
      /// </summary>
      int IBarcodeData.DuplicateCount
      {
         get
         {
            // Read from the wrapped object on each call, with nothing cached here.
            return _theObject.DuplicateCount;
         }
      }//IBarcodeData.DuplicateCount

      /// <summary>
      /// Total Count.
      /// </summary>
      int IBarcodeData.TotalCount
      {
         get
         {
            // Pass-through; the value is whatever the wrapped object reports at the moment of the
            // call.
            return _theObject.TotalCount;
         }
      }//IBarcodeData.TotalCount

      /// <summary>
      /// Index Duplicate.
      /// </summary>
      int IBarcodeData.IndexDuplicate
      {
         get
         {
            // Read-only pass-through with no conversion, like the other duplicate members.
            return _theObject.IndexDuplicate;
         }
      }//IBarcodeData.IndexDuplicate

      /// <summary>
      /// Data.
      /// </summary>
      IByteIndexProperty IBarcodeData.Data
      {
         get
         {
            // A null Data is returned as null instead of being wrapped, so a COM client gets
            // Nothing when there are no bytes.
            if (_theObject.Data == null)
            {
               return null;
            }
            else
            {
               // A new index wrapper is built on every read, around the array the wrapped object
               // holds at that moment.
               return new ByteIndexProperty(_theObject.Data);
            }
         }
      }

      /// <summary>
      /// Data Count.
      /// </summary>
      int IBarcodeData.DataCount
      {
         set
         {
            // Replaces Data with a new zero-filled array of this length, and the earlier bytes are
            // lost. A negative value makes the array creation throw OverflowException, and zero
            // gives an empty array.
            _theObject.Data = new byte[value];
         }
         get
         {
            // There is no null check here, unlike the Data getter, so while Data is null this read
            // throws NullReferenceException instead of returning 0.
            return _theObject.Data.Length;
         }
      }//IBarcodeData.DataCount

      /// <summary>
      /// Location.
      /// </summary>
      RalteRex.Rectangle IBarcodeData.Location
      {
         set
         {
            // The interop rectangle is turned into the toolkit type through its ToRectangle method
            // before it is stored on the wrapped object.
            _theObject.Location = value.ToRectangle();
         }
         get
         {
            // Each read converts the wrapped object's current location back to the interop type
            // through FromRectangle.
            return RalteRex.Rectangle.FromRectangle(_theObject.Location);
         }
      }//IBarcodeData.Location

      /// <summary>
      /// Settings Unit.
      /// </summary>
      BarcodeUnit IBarcodeData.Unit
      {
         set
         {
            // The enum cast keeps the numeric value: the interop member with value n becomes the
            // toolkit member with value n. The two BarcodeUnit enums therefore have to keep
            // matching numbers for this mapping to hold.
            _theObject.Unit = (Leadtools.Barcode.BarcodeUnit)value;
         }
         get
         {
            // The reverse numeric cast. A toolkit value that has no interop member of the same
            // number still comes back as that number.
            return (VALNODEXBarcodeInterop.BarcodeUnit)_theObject.Unit;
         }
      }//IBarcodeData.Unit

      /// <summary>
      /// Group.
      /// </summary>
      int IBarcodeData.Group
      {
         set
         {
            // Stored on the wrapped object as it is; no range check is made here.
            _theObject.Group = value;
         }
         get
         {
            // Read back from the wrapped object, so it shows the value as the toolkit holds it.
            return _theObject.Group;
         }
      }//IBarcodeData.Group

      /// <summary>
      /// Get First Duplicated Index.
      /// </summary>
      /// <param name="index">Get First Duplicated Index.</param>
      int IBarcodeData.GetFirstDuplicatedIndex(int index)
      {
         // The index is passed to the toolkit without any check here; the returned value comes
         // unchanged from the toolkit call.
         return _theObject.GetFirstDuplicatedIndex(index);
      }//IBarcodeData.GetFirstDuplicatedIndex

      /// <summary>
      /// Get Next Duplicated.
      /// </summary>
      int IBarcodeData.GetNextDuplicated(int index)
      {
         // Passed straight through like GetFirstDuplicatedIndex, with the index unchanged and no
         // check made here.
         return _theObject.GetNextDuplicated(index);
      }//IBarcodeData.GetNextDuplicated

      /// <summary>
      /// Convert the data into an array of strings.
      /// </summary>

      void IBarcodeData.ConvertToStringArray()
      {
         try
         {
            // The source is the wrapped object's Data, not _byteData. The result replaces any
            // earlier _stringData, including an array sized through StringsArrayCount.
            _stringData = Leadtools.Barcode.BarcodeData.ConvertToStringArray(_theObject.Data);
         }
         catch (Exception ex)
         {
            // Whatever the conversion throws is rethrown as ArgumentException that carries only
            // the message, so COM clients see a single exception type. The original exception is
            // not attached as the inner exception.
            throw new ArgumentException(ex.Message);
         }
      }//IBarcodeData.ConvertToStringArray


      /// <summary>
      /// Converts a string array to an array of bytes.
      /// </summary>
      void IBarcodeData.ConvertFromStringArray()
      {
         try
         {
            // The source is _stringData, which comes from ConvertToStringArray or from the array
            // sized by StringsArrayCount. The result goes to _byteData and is read through
            // BytesArray; the wrapped object's Data is not changed.
            _byteData = Leadtools.Barcode.BarcodeData.ConvertFromStringArray(_stringData);
         }
         catch (Exception ex)
         {
            // As in ConvertToStringArray, any failure becomes ArgumentException with just the
            // original message, and the earlier _byteData is kept because the assignment never
            // took place.
            throw new ArgumentException(ex.Message);
         }
      }//IBarcodeData.ConvertFromStringArray


      /// <summary>
      /// StringsArray.
      /// </summary>
      IStringIndexProperty IBarcodeData.StringsArray
      {
         get
         {
            // Null until ConvertToStringArray or the StringsArrayCount setter has run.
            if (_stringData == null)
            {
               return null;
            }
            else
            {
               // A new wrapper is built on each read around the array _stringData holds at that
               // moment.
               return new StringIndexProperty(_stringData);
            }
         }
      }//IBarcodeData.StringsArray

      /// <summary>
      /// StringsArray Count.
      /// </summary>
      int IBarcodeData.StringsArrayCount
      {
         get
         {
            // A missing array is reported as 0. This count therefore cannot tell a null array from
            // an empty one; StringsArray returns null for the first and a wrapper for the second.
            if (_stringData != null)
            {
               return _stringData.Length;
            }
            else
            {
               return 0;
            }
         }

         set
         {
            // Replaces the strings with a new array of this length whose entries are all null,
            // discarding any earlier conversion result. A negative value throws OverflowException.
            _stringData = new string[value];
         }
      }//IBarcodeData.StringsArrayCount


      /// <summary>
      /// BytesArray.
      /// </summary>
      IByteIndexProperty IBarcodeData.BytesArray
      {
         get
         {
            // Null until ConvertFromStringArray or the BytesArrayCount setter has run, so the null
            // check keeps the wrapper from being built over nothing.
            if (_byteData == null)
            {
               return null;
            }
            else
            {
               // A new wrapper is built on each read around the current _byteData.
               return new ByteIndexProperty(_byteData);
            }
         }
      }//IBarcodeData.BytesArray

      /// <summary>
      /// BytesArray Count.
      /// </summary>
      int IBarcodeData.BytesArrayCount
      {
         get
         {
            // As with the string count, 0 is returned both for a null array and for an empty one.
            if (_byteData != null)
            {
               return _byteData.Length;
            }
            else
            {
               return 0;
            }
         }

         set
         {
            // Replaces the bytes with a zero-filled array of this length, dropping any result of
            // ConvertFromStringArray. A negative value throws OverflowException.
            _byteData = new byte[value];
         }
      }//IBarcodeData.BytesArrayCount

      /// <summary>
      /// Selects the BarcodeTypes property to be used when searching for the barcode.
      /// </summary>
      Barcode1dSearchTypeFlags IBarcodeData.Barcode1dSearchType
      {
         get
         {
            // The cached flags are reset on every read and rebuilt from the wrapped object's
            // current search type, so they report only the bits it holds now.
            _barcode1dSearchTypeFlags = Barcode1dSearchTypeFlags.None;
            // An empty combined value returns None at once, without testing any type.
            if (_theObject.SearchType == 0)
            {
               _barcode1dSearchTypeFlags = Barcode1dSearchTypeFlags.None;
               return _barcode1dSearchTypeFlags;
            }

            // Each test checks (value & mask) == mask, so a type is reported only when every bit
            // of its mask is present. Example: with a mask of 0x6, a combined value of 0x2 does
            // not match and 0x7 does.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.AustralianPost) == (BarcodeSearchTypeFlags)BarcodeTypes.AustralianPost)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dAustralianPost;

            // The interop BarcodeTypes constant is cast to the toolkit flag type by numeric value,
            // so these tests rely on the BarcodeTypes numbers matching the toolkit bit layout.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Codabar) == (BarcodeSearchTypeFlags)BarcodeTypes.Codabar)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCodabar;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Code11) == (BarcodeSearchTypeFlags)BarcodeTypes.Code11)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCode11;

            // The combined value is read again for each test, and the bits tested may have been
            // set by the seed or by any group setter, not only by the 1D setter.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Code128) == (BarcodeSearchTypeFlags)BarcodeTypes.Code128)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCode128;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Code39) == (BarcodeSearchTypeFlags)BarcodeTypes.Code39)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCode3Of9;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Code93) == (BarcodeSearchTypeFlags)BarcodeTypes.Code93)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCode93;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Interleaved2of5) == (BarcodeSearchTypeFlags)BarcodeTypes.Interleaved2of5)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCodeInterleaved2Of5;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Std2of5IATA) == (BarcodeSearchTypeFlags)BarcodeTypes.Std2of5IATA)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dCodeStandard2Of5;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Ean13) == (BarcodeSearchTypeFlags)BarcodeTypes.Ean13)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dEan13;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Ean8) == (BarcodeSearchTypeFlags)BarcodeTypes.Ean8)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dEan8;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeExtEan2) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeExtEan2)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dEanext2;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeExtEan5) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeExtEan5)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dEanext5;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.MSI) == (BarcodeSearchTypeFlags)BarcodeTypes.MSI)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dMsi;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Patch) == (BarcodeSearchTypeFlags)BarcodeTypes.Patch)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dPatchcode;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Planet) == (BarcodeSearchTypeFlags)BarcodeTypes.Planet)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dPlanet;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Postnet) == (BarcodeSearchTypeFlags)BarcodeTypes.Postnet)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dPostnet;

            // The read-any value gets no special handling: it is tested like every other mask and
            // reported only when all its bits are present.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.ReadAnyType) == (BarcodeSearchTypeFlags)BarcodeTypes.ReadAnyType)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dReadAnyType;

            // Tested on its own, like the value above, with no link made between the two read-any
            // flags.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.ReadAnyTypeNoRss14) == (BarcodeSearchTypeFlags)BarcodeTypes.ReadAnyTypeNoRss14)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dReadAnyTypeNoRss14;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.RM4SCC) == (BarcodeSearchTypeFlags)BarcodeTypes.RM4SCC)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dRm4scc;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.RSS14) == (BarcodeSearchTypeFlags)BarcodeTypes.RSS14)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dRss14;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.RSS14EXPANDED) == (BarcodeSearchTypeFlags)BarcodeTypes.RSS14EXPANDED)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dRss14Expanded;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.RSS14EXPANDEDSTACKED) == (BarcodeSearchTypeFlags)BarcodeTypes.RSS14EXPANDEDSTACKED)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dRss14ExpandedStacked;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.RSS14LIMITED) == (BarcodeSearchTypeFlags)BarcodeTypes.RSS14LIMITED)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dRss14Limited;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.RSS14STACKED) == (BarcodeSearchTypeFlags)BarcodeTypes.RSS14STACKED)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dRss14Stacked;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.UCCEAN128) == (BarcodeSearchTypeFlags)BarcodeTypes.UCCEAN128)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dUccean128;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.UPCA) == (BarcodeSearchTypeFlags)BarcodeTypes.UPCA)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dUpcVersionA;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.UPCE) == (BarcodeSearchTypeFlags)BarcodeTypes.UPCE)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dUpcVersionE;

            // Last test of this group. Interop 1D flags that have no test in this getter are never
            // reported.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.USPS4BC) == (BarcodeSearchTypeFlags)BarcodeTypes.USPS4BC)
               _barcode1dSearchTypeFlags |= Barcode1dSearchTypeFlags.Barcode1dUsps4bc;

            // The cached field is returned and kept.
            return _barcode1dSearchTypeFlags;
         }//get
         set
         {
            // The caller's flags are stored first, and the tests below read the stored value. The
            // next get replaces it with the flags rebuilt from the wrapped object.
            _barcode1dSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;

            // Each interop flag set in the value ORs in the toolkit bits it maps to. Flags with no
            // test in this setter add nothing to the search type.
            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dAustralianPost) == Barcode1dSearchTypeFlags.Barcode1dAustralianPost)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.AustralianPost;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCodabar) == Barcode1dSearchTypeFlags.Barcode1dCodabar)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Codabar;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode11) == Barcode1dSearchTypeFlags.Barcode1dCode11)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Code11;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode128) == Barcode1dSearchTypeFlags.Barcode1dCode128)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Code128;

            // The interop and toolkit names differ for some types; the mapping is set by these
            // pairs, not by name.
            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode3Of9) == Barcode1dSearchTypeFlags.Barcode1dCode3Of9)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Code39;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCode93) == Barcode1dSearchTypeFlags.Barcode1dCode93)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Code93;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCodeInterleaved2Of5) == Barcode1dSearchTypeFlags.Barcode1dCodeInterleaved2Of5)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Interleaved2of5;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dCodeStandard2Of5) == Barcode1dSearchTypeFlags.Barcode1dCodeStandard2Of5)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Std2of5IATA;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEan13) == Barcode1dSearchTypeFlags.Barcode1dEan13)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Ean13;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEan8) == Barcode1dSearchTypeFlags.Barcode1dEan8)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Ean8;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEanext2) == Barcode1dSearchTypeFlags.Barcode1dEanext2)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeExtEan2;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dEanext5) == Barcode1dSearchTypeFlags.Barcode1dEanext5)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeExtEan5;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dMsi) == Barcode1dSearchTypeFlags.Barcode1dMsi)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.MSI;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dPatchcode) == Barcode1dSearchTypeFlags.Barcode1dPatchcode)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Patch;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dPlanet) == Barcode1dSearchTypeFlags.Barcode1dPlanet)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Planet;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dPostnet) == Barcode1dSearchTypeFlags.Barcode1dPostnet)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Postnet;

            // Setting the read-any flag adds only its own mapped bits; it does not set the
            // separate 1D flags as well.
            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dReadAnyType) == Barcode1dSearchTypeFlags.Barcode1dReadAnyType)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.ReadAnyType;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dReadAnyTypeNoRss14) == Barcode1dSearchTypeFlags.Barcode1dReadAnyTypeNoRss14)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.ReadAnyTypeNoRss14;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRm4scc) == Barcode1dSearchTypeFlags.Barcode1dRm4scc)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.RM4SCC;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14) == Barcode1dSearchTypeFlags.Barcode1dRss14)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.RSS14;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14Expanded) == Barcode1dSearchTypeFlags.Barcode1dRss14Expanded)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.RSS14EXPANDED;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14ExpandedStacked) == Barcode1dSearchTypeFlags.Barcode1dRss14ExpandedStacked)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.RSS14EXPANDEDSTACKED;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14Limited) == Barcode1dSearchTypeFlags.Barcode1dRss14Limited)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.RSS14LIMITED;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dRss14Stacked) == Barcode1dSearchTypeFlags.Barcode1dRss14Stacked)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.RSS14STACKED;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUccean128) == Barcode1dSearchTypeFlags.Barcode1dUccean128)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.UCCEAN128;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUpcVersionA) == Barcode1dSearchTypeFlags.Barcode1dUpcVersionA)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.UPCA;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUpcVersionE) == Barcode1dSearchTypeFlags.Barcode1dUpcVersionE)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.UPCE;

            if ((_barcode1dSearchTypeFlags & Barcode1dSearchTypeFlags.Barcode1dUsps4bc) == Barcode1dSearchTypeFlags.Barcode1dUsps4bc)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.USPS4BC;

            // Slot 0 is this group's place in _groupSearchTypes. The returned OR of the seed and
            // all eight slots replaces the wrapped object's whole search type, so bits set earlier
            // by other groups are kept. Example: with a seed of 0x1 and PDF slot bits of 0x400, 1D
            // bits of 0x30 give 0x431.
            _theObject.SearchType = SearchTypes(0);
         }//set
      }//IBarcodeData.Barcode1dSearchType

      /// <summary>
      /// Selects the QR properties to be used when searching for the barcode.
      /// </summary>
      BarcodeQrReadSearchTypeFlags IBarcodeData.ReadBarcodeQrSearchType
      {
         get
         {
            // The QR read group shares the combined toolkit value with every other group. The
            // cached flags are reset on every read and rebuilt from the current value.
            _barcodeQrReadSearchTypeFlags = BarcodeQrReadSearchTypeFlags.None;
            // As in the 1D getter, an empty combined value gives None without any test.
            if (_theObject.SearchType == 0)
            {
               _barcodeQrReadSearchTypeFlags = BarcodeQrReadSearchTypeFlags.None;
               return _barcodeQrReadSearchTypeFlags;
            }


            // The only QR read test: QrCode is reported when every bit of the toolkit QR value is
            // set, whichever setter or seed put it there.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE)
               _barcodeQrReadSearchTypeFlags |= BarcodeQrReadSearchTypeFlags.QrCode;

            // The cached field is returned and stays set until the next get or set of this
            // property.
            return _barcodeQrReadSearchTypeFlags;
         }//get
         set
         {
            // Stored before mapping; only the QrCode flag is looked at below, and any other bits
            // in the value are ignored.
            _barcodeQrReadSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;

            // With QrCode absent the scratch value stays 0, so the call below clears this group's
            // slot.
            if ((_barcodeQrReadSearchTypeFlags & BarcodeQrReadSearchTypeFlags.QrCode) == BarcodeQrReadSearchTypeFlags.QrCode)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE;

            // Slot 1 belongs to the QR read group; its bits replace that slot's earlier contents
            // and leave the other seven slots as they were.
            _theObject.SearchType = SearchTypes(1);
         }//set
      }//IBarcodeData.ReadBarcodeQrSearchType

      /// <summary>
      /// Selects write setting of QR properties to be used when searching for the barcode.
      /// </summary>
      BarcodeQrWriteSearchTypeFlags IBarcodeData.WriteBarcodeQrSearchType
      {
         get
         {
            // The cached write flags are reset on every read and rebuilt from the current value.
            _barcodeQrWriteSearchTypeFlags = BarcodeQrWriteSearchTypeFlags.None;
            // An empty combined value gives None without testing the many QR write values below.
            if (_theObject.SearchType == 0)
            {
               _barcodeQrWriteSearchTypeFlags = BarcodeQrWriteSearchTypeFlags.None;
               return _barcodeQrWriteSearchTypeFlags;
            }

            // The QR write tests use the same full-mask rule, so a default value and a specific
            // version value are reported separately. Whether both can show at once depends on the
            // bits they share.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_DEFAULT) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_DEFAULT)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrDefault;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_DEFAULT) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_DEFAULT)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Default;

            // The model 1 and model 2 version values are tested one by one, in text order, so
            // version 10 comes right after version 1. The order has no effect, because each test
            // only ORs in its own flag.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION1) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION1)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version1;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION10) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION10)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version10;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION11) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION11)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version11;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION12) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION12)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version12;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION13) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION13)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version13;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION14) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION14)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version14;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION2) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION2)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version2;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION3) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION3)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version3;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION4) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION4)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version4;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION5) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION5)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version5;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION6) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION6)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version6;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION7) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION7)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version7;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION8) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION8)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version8;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION9) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION9)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel1Version9;

            // Model 2 tests begin here, after all the model 1 versions, and follow the same text
            // ordering.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION1) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION1)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version1;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION10) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION10)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version10;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION11) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION11)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version11;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION12) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION12)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version12;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION13) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION13)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version13;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION14) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION14)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version14;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION15) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION15)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version15;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION16) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION16)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version16;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION17) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION17)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version17;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION18) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION18)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version18;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION19) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION19)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version19;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION2) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION2)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version2;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION20) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION20)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version20;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION21) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION21)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version21;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION22) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION22)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version22;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION23) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION23)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version23;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION24) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION24)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version24;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION25) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION25)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version25;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION26) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION26)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version26;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION27) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION27)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version27;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION28) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION28)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version28;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION29) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION29)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version29;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION3) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION3)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version3;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION30) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION30)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version30;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION31) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION31)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version31;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION32) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION32)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version32;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION33) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION33)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version33;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION34) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION34)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version34;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION35) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION35)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version35;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION36) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION36)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version36;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION37) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION37)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version37;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION38) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION38)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version38;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION39) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION39)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version39;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION4) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION4)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version4;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION40) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION40)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version40;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION5) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION5)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version5;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION6) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION6)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version6;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION7) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION7)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version7;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION8) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION8)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version8;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION9) == (BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION9)
               _barcodeQrWriteSearchTypeFlags |= BarcodeQrWriteSearchTypeFlags.QrModel2Version9;

            // Holds every QR write flag whose full mask is present in the combined value at the
            // moment of this read.
            return _barcodeQrWriteSearchTypeFlags;
         }//get
         set
         {
            // Stored first; the tests below then map each set flag to its toolkit value.
            _barcodeQrWriteSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;

            // The setter maps the same flags as the getter, so a flag that is set here reads back
            // as set as long as its toolkit bits stay in the combined value. Other flags can also
            // read back if the seed or another group holds their bits.
            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrDefault) == BarcodeQrWriteSearchTypeFlags.QrDefault)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_DEFAULT;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Default) == BarcodeQrWriteSearchTypeFlags.QrModel1Default)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_DEFAULT;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version1) == BarcodeQrWriteSearchTypeFlags.QrModel1Version1)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION1;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version10) == BarcodeQrWriteSearchTypeFlags.QrModel1Version10)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION10;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version11) == BarcodeQrWriteSearchTypeFlags.QrModel1Version11)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION11;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version12) == BarcodeQrWriteSearchTypeFlags.QrModel1Version12)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION12;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version13) == BarcodeQrWriteSearchTypeFlags.QrModel1Version13)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION13;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version14) == BarcodeQrWriteSearchTypeFlags.QrModel1Version14)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION14;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version2) == BarcodeQrWriteSearchTypeFlags.QrModel1Version2)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION2;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version3) == BarcodeQrWriteSearchTypeFlags.QrModel1Version3)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION3;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version4) == BarcodeQrWriteSearchTypeFlags.QrModel1Version4)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION4;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version5) == BarcodeQrWriteSearchTypeFlags.QrModel1Version5)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION5;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version6) == BarcodeQrWriteSearchTypeFlags.QrModel1Version6)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION6;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version7) == BarcodeQrWriteSearchTypeFlags.QrModel1Version7)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION7;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version8) == BarcodeQrWriteSearchTypeFlags.QrModel1Version8)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION8;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel1Version9) == BarcodeQrWriteSearchTypeFlags.QrModel1Version9)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL1_VERSION9;

            // The model 2 mappings follow the model 1 ones in the same text order as in the
            // getter.
            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version1) == BarcodeQrWriteSearchTypeFlags.QrModel2Version1)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION1;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version10) == BarcodeQrWriteSearchTypeFlags.QrModel2Version10)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION10;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version11) == BarcodeQrWriteSearchTypeFlags.QrModel2Version11)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION11;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version12) == BarcodeQrWriteSearchTypeFlags.QrModel2Version12)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION12;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version13) == BarcodeQrWriteSearchTypeFlags.QrModel2Version13)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION13;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version14) == BarcodeQrWriteSearchTypeFlags.QrModel2Version14)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION14;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version15) == BarcodeQrWriteSearchTypeFlags.QrModel2Version15)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION15;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version16) == BarcodeQrWriteSearchTypeFlags.QrModel2Version16)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION16;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version17) == BarcodeQrWriteSearchTypeFlags.QrModel2Version17)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION17;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version18) == BarcodeQrWriteSearchTypeFlags.QrModel2Version18)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION18;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version19) == BarcodeQrWriteSearchTypeFlags.QrModel2Version19)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION19;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version2) == BarcodeQrWriteSearchTypeFlags.QrModel2Version2)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION2;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version20) == BarcodeQrWriteSearchTypeFlags.QrModel2Version20)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION20;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version21) == BarcodeQrWriteSearchTypeFlags.QrModel2Version21)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION21;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version22) == BarcodeQrWriteSearchTypeFlags.QrModel2Version22)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION22;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version23) == BarcodeQrWriteSearchTypeFlags.QrModel2Version23)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION23;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version24) == BarcodeQrWriteSearchTypeFlags.QrModel2Version24)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION24;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version25) == BarcodeQrWriteSearchTypeFlags.QrModel2Version25)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION25;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version26) == BarcodeQrWriteSearchTypeFlags.QrModel2Version26)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION26;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version27) == BarcodeQrWriteSearchTypeFlags.QrModel2Version27)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION27;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version28) == BarcodeQrWriteSearchTypeFlags.QrModel2Version28)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION28;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version29) == BarcodeQrWriteSearchTypeFlags.QrModel2Version29)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION29;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version3) == BarcodeQrWriteSearchTypeFlags.QrModel2Version3)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION3;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version30) == BarcodeQrWriteSearchTypeFlags.QrModel2Version30)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION30;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version31) == BarcodeQrWriteSearchTypeFlags.QrModel2Version31)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION31;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version32) == BarcodeQrWriteSearchTypeFlags.QrModel2Version32)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION32;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version33) == BarcodeQrWriteSearchTypeFlags.QrModel2Version33)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION33;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version34) == BarcodeQrWriteSearchTypeFlags.QrModel2Version34)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION34;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version35) == BarcodeQrWriteSearchTypeFlags.QrModel2Version35)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION35;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version36) == BarcodeQrWriteSearchTypeFlags.QrModel2Version36)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION36;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version37) == BarcodeQrWriteSearchTypeFlags.QrModel2Version37)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION37;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version38) == BarcodeQrWriteSearchTypeFlags.QrModel2Version38)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION38;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version39) == BarcodeQrWriteSearchTypeFlags.QrModel2Version39)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION39;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version4) == BarcodeQrWriteSearchTypeFlags.QrModel2Version4)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION4;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version40) == BarcodeQrWriteSearchTypeFlags.QrModel2Version40)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION40;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version5) == BarcodeQrWriteSearchTypeFlags.QrModel2Version5)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION5;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version6) == BarcodeQrWriteSearchTypeFlags.QrModel2Version6)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION6;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version7) == BarcodeQrWriteSearchTypeFlags.QrModel2Version7)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION7;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version8) == BarcodeQrWriteSearchTypeFlags.QrModel2Version8)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION8;

            if ((_barcodeQrWriteSearchTypeFlags & BarcodeQrWriteSearchTypeFlags.QrModel2Version9) == BarcodeQrWriteSearchTypeFlags.QrModel2Version9)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.QRCODE_MODEL2_VERSION9;

            // Slot 2 belongs to the QR write group. Giving None clears only this slot; any QR
            // write bits that come from the seed stay in the result.
            _theObject.SearchType = SearchTypes(2);
         }//set
      }//IBarcodeData.WriteBarcodeQrSearchType

      /// <summary>
      /// Selects the Datamatrix properties to be used when searching for the barcode.
      /// </summary>
      BarcodeDataMatrixReadSearchTypeFlags IBarcodeData.ReadBarcodeDMSearchType
      {
         get
         {
            // The DataMatrix read flags are reset on every read and rebuilt from the current
            // search type.
            _barcodeDataMatrixReadSearchTypeFlags = BarcodeDataMatrixReadSearchTypeFlags.None;
            // An empty combined value gives None without testing the three read values.
            if (_theObject.SearchType == 0)
            {
               _barcodeDataMatrixReadSearchTypeFlags = BarcodeDataMatrixReadSearchTypeFlags.None;
               return _barcodeDataMatrixReadSearchTypeFlags;
            }
            // Each DataMatrix read value is tested with the full-mask rule, independently of the
            // others.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadRectangle) == (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadRectangle)
               _barcodeDataMatrixReadSearchTypeFlags |= BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadRectangle;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadSmall) == (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadSmall)
               _barcodeDataMatrixReadSearchTypeFlags |= BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSmall;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadSquare) == (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadSquare)
               _barcodeDataMatrixReadSearchTypeFlags |= BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSquare;

            // The rebuilt flags are returned and kept in the cache until the next get or set.
            return _barcodeDataMatrixReadSearchTypeFlags;
         }//get
         set
         {
            // Stored before mapping; only the three read flags are looked at below.
            _barcodeDataMatrixReadSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;
            // Each read flag that is set adds its toolkit value to the scratch bits. Flags that
            // are not set leave the scratch value as it is.
            if ((_barcodeDataMatrixReadSearchTypeFlags & BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadRectangle) == BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadRectangle)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadRectangle;

            if ((_barcodeDataMatrixReadSearchTypeFlags & BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSmall) == BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSmall)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadSmall;

            if ((_barcodeDataMatrixReadSearchTypeFlags & BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSquare) == BarcodeDataMatrixReadSearchTypeFlags.DatamatrixReadSquare)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixReadSquare;

            // Slot 3 belongs to the DataMatrix read group and is replaced as a whole on every set.
            _theObject.SearchType = SearchTypes(3);
         }//set
      }//IBarcodeData.ReadBarcodeDMSearchType

      /// <summary>
      /// Selects the Write Settings for Datamatrix properties to be used when searching for the barcode.
      /// </summary>
      BarcodeDataMatrixWriteSearchTypeFlags IBarcodeData.WriteBarcodeDMSearchType
      {
         get
         {
            // Cached write flags are reset on every read and rebuilt from the current search type.
            _barcodeDataMatrixWriteSearchTypeFlags = BarcodeDataMatrixWriteSearchTypeFlags.None;
            // An empty combined value gives None without testing any of the size values below.
            if (_theObject.SearchType == 0)
            {
               _barcodeDataMatrixWriteSearchTypeFlags = BarcodeDataMatrixWriteSearchTypeFlags.None;
               return _barcodeDataMatrixWriteSearchTypeFlags;
            }

            // Size values are tested in text order, for example 104x104 before 10x10. The order
            // does not matter, because each test only ORs in its own flag.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix104x104) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix104x104)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix104x104;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix10x10) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix10x10)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix10x10;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix120x120) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix120x120)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix120x120;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x12) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x12)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x12;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x26) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x26)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x26;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x36) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x36)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x36;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix132x132) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix132x132)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix132x132;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix144x144) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix144x144)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix144x144;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix14x14) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix14x14)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix14x14;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x16) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x16)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x16;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x36) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x36)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x36;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x48) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x48)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x48;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix18x18) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix18x18)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix18x18;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix20x20) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix20x20)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix20x20;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix22x22) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix22x22)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix22x22;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix24x24) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix24x24)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix24x24;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix26x26) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix26x26)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix26x26;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix32x32) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix32x32)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix32x32;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix36x36) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix36x36)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix36x36;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix40x40) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix40x40)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix40x40;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix44x44) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix44x44)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix44x44;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix48x48) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix48x48)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix48x48;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix52x52) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix52x52)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix52x52;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix64x64) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix64x64)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix64x64;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix72x72) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix72x72)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix72x72;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix80x80) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix80x80)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix80x80;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix88x88) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix88x88)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix88x88;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix8x18) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix8x18)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix8x18;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix8x32) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix8x32)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix8x32;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix96x96) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix96x96)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix96x96;

            // The default and write-rectangle values are tested with the same full-mask rule as
            // the sizes.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixDefault) == (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixDefault)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.DatamatrixDefault;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixWriteRectangle) == (BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixWriteRectangle)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.DatamatrixWriteRectangle;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix44x44) == (BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix44x44)
               _barcodeDataMatrixWriteSearchTypeFlags |= BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix44x44;

            // Holds every DataMatrix write flag whose full mask is present in the current combined
            // value.
            return _barcodeDataMatrixWriteSearchTypeFlags;
         }//get
         set
         {
            // Stored before mapping, as in the other group setters.
            _barcodeDataMatrixWriteSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;

            // Each set size flag ORs in its toolkit value; the tests follow the same order as the
            // getter's.
            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix104x104) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix104x104)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix104x104;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix10x10) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix10x10)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix10x10;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix120x120) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix120x120)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix120x120;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x12) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x12)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x12;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x26) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x26)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x26;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x36) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix12x36)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix12x36;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix132x132) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix132x132)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix132x132;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix144x144) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix144x144)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix144x144;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix14x14) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix14x14)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix14x14;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x16) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x16)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x16;

            // The blank line below does not end the if; the next statement is still its single
            // conditional body.
            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x36) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x36)

               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x36;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x48) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix16x48)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix16x48;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix18x18) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix18x18)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix18x18;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix20x20) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix20x20)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix20x20;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix22x22) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix22x22)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix22x22;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix24x24) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix24x24)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix24x24;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix26x26) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix26x26)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix26x26;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix32x32) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix32x32)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix32x32;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix36x36) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix36x36)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix36x36;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix40x40) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix40x40)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix40x40;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix44x44) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix44x44)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix44x44;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix48x48) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix48x48)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix48x48;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix52x52) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix52x52)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix52x52;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix64x64) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix64x64)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix64x64;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix72x72) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix72x72)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix72x72;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix80x80) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix80x80)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix80x80;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix88x88) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix88x88)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix88x88;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix8x18) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix8x18)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix8x18;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix8x32) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix8x32)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix8x32;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix96x96) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix96x96)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix96x96;

            // The default and write-rectangle flags map to their own toolkit values, just like the
            // size flags.
            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.DatamatrixDefault) == BarcodeDataMatrixWriteSearchTypeFlags.DatamatrixDefault)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixDefault;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.DatamatrixWriteRectangle) == BarcodeDataMatrixWriteSearchTypeFlags.DatamatrixWriteRectangle)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.DatamatrixWriteRectangle;

            if ((_barcodeDataMatrixWriteSearchTypeFlags & BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix44x44) == BarcodeDataMatrixWriteSearchTypeFlags.Datamatrix44x44)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.Datamatrix44x44;

            // Slot 4 belongs to the DataMatrix write group. Its new bits replace the slot's
            // earlier ones before all the slots are ORed together again.
            _theObject.SearchType = SearchTypes(4);
         }//set
      }//IBarcodeData.WriteBarcodeDMSearchType

      /// <summary>
      ///Selects the PDF properties to be used when searching for the barcode.
      /// </summary>

      BarcodePdfSearchTypeFlags IBarcodeData.BarcodePdfSearchType
      {
         get
         {
            // The PDF417 flags are reset on every read and rebuilt from the current search type.
            _barcodePdfSearchTypeFlags = BarcodePdfSearchTypeFlags.None;
            // An empty combined value gives None without testing the two PDF values.
            if (_theObject.SearchType == 0)
            {
               _barcodePdfSearchTypeFlags = BarcodePdfSearchTypeFlags.None;
               return _barcodePdfSearchTypeFlags;
            }

            // The plain and micro variants are tested independently, so both flags can be reported
            // at once.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.PDF417) == (BarcodeSearchTypeFlags)BarcodeTypes.PDF417)
               _barcodePdfSearchTypeFlags |= BarcodePdfSearchTypeFlags.Pdf417;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.MicroPDF417) == (BarcodeSearchTypeFlags)BarcodeTypes.MicroPDF417)
               _barcodePdfSearchTypeFlags |= BarcodePdfSearchTypeFlags.MicroPdf417;
           
            // The rebuilt flags are returned and kept until the next get or set of this property.
            return _barcodePdfSearchTypeFlags;
         }//get
         set
         {
            // Stored before mapping; only the Pdf417 and MicroPdf417 flags are looked at below.
            _barcodePdfSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;

            // Each variant adds its own toolkit value, so setting both ORs both values into the
            // scratch bits.
            if ((_barcodePdfSearchTypeFlags & BarcodePdfSearchTypeFlags.Pdf417) == BarcodePdfSearchTypeFlags.Pdf417)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.PDF417;

            if ((_barcodePdfSearchTypeFlags & BarcodePdfSearchTypeFlags.MicroPdf417) == BarcodePdfSearchTypeFlags.MicroPdf417)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.MicroPDF417;

            // Slot 5 belongs to the PDF group. Example: Pdf417 alone, with 1D slot bits of 0x30
            // and a seed of 0x1, gives 0x31 ORed with the PDF417 bits.
            _theObject.SearchType = SearchTypes(5);
         }//set
      }//IBarcodeData.BarcodePdfSearchType

      /// <summary>
      /// Selects the CodeOne properties to be used when searching for the barcode.
      /// </summary>
      BarcodeCodeOneReadSearchTypeFlags IBarcodeData.ReadBarcodeCodeOneSearchType
      {
         get
         {
            // The Code One read flags are reset on every read and rebuilt from the current search
            // type.
            _barcodeCodeOneReadSearchTypeFlags = BarcodeCodeOneReadSearchTypeFlags.None;
            // An empty combined value gives None without testing the four Code One read values.
            if (_theObject.SearchType == 0)
            {
               _barcodeCodeOneReadSearchTypeFlags = BarcodeCodeOneReadSearchTypeFlags.None;
               return _barcodeCodeOneReadSearchTypeFlags;
            }


            // The any-type value is tested on its own mask and sets only its own flag, whatever
            // the other read flags show.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_ANYTYPE) == (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_ANYTYPE)
               _barcodeCodeOneReadSearchTypeFlags |= BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAnyType;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_A_TO_H) == (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_A_TO_H)
               _barcodeCodeOneReadSearchTypeFlags |= BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAtoH;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_S) == (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_S)
               _barcodeCodeOneReadSearchTypeFlags |= BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneS;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_T) == (BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_T)
               _barcodeCodeOneReadSearchTypeFlags |= BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneT;

            // Holds every Code One read flag whose full mask is present at the moment of this
            // read.
            return _barcodeCodeOneReadSearchTypeFlags;
         }//get
         set
         {
            // Stored before mapping; the four read flags are tested below.
            _barcodeCodeOneReadSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;
            // Each set read flag ORs in its toolkit value; the any-type flag does not add the
            // other three.
            if ((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAnyType) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAnyType)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_ANYTYPE;

            if ((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAtoH) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneAtoH)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_A_TO_H;

            if ((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneS) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneS)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_S;

            if ((_barcodeCodeOneReadSearchTypeFlags & BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneT) == BarcodeCodeOneReadSearchTypeFlags.ReadCodeOneT)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.READCODEONE_T;

            // Slot 6 belongs to the Code One read group and is replaced as a whole by each set.
            _theObject.SearchType = SearchTypes(6);
         }//set
      }//IBarcodeData.ReadBarcodeCodeOneSearchType

      /// <summary>
      ///  Selects write setting of CodeOne properties to be used when searching for the barcode.
      /// </summary>
      BarcodeCodeOneWriteSearchTypeFlags IBarcodeData.WriteBarcodeCodeOneSearchType
      {
         get
         {
            // The Code One write flags are reset on every read and rebuilt from the current search
            // type.
            _barcodeCodeOneWriteSearchTypeFlags = BarcodeCodeOneWriteSearchTypeFlags.None;
            // An empty combined value gives None without testing the write values.
            if (_theObject.SearchType == 0)
            {
               _barcodeCodeOneWriteSearchTypeFlags = BarcodeCodeOneWriteSearchTypeFlags.None;
               return _barcodeCodeOneWriteSearchTypeFlags;
            }

            // The letter versions are tested first, then the S and T families with their default
            // values, each tested independently with the full-mask rule.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneA) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneA)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneA;


            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneB) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneB)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneB;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneC) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneC)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneC;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneD) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneD)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneD;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneDef) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneDef)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneDef;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneE) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneE)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneE;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneF) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneF)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneF;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneG) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneG)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneG;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneH) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneH)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneH;


            // The S family values are tested separately from the letter versions, so an S flag and
            // a letter flag can both be reported.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS10) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS10)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneS10;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS20) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS20)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneS20;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS30) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS30)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneS30;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneSDef) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneSDef)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneSDef;


            // The T family comes last, after the S family.
            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT16) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT16)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneT16;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT32) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT32)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneT32;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT48) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT48)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneT48;

            if ((_theObject.SearchType & (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneTDef) == (BarcodeSearchTypeFlags)BarcodeTypes.CodeOneTDef)
               _barcodeCodeOneWriteSearchTypeFlags |= BarcodeCodeOneWriteSearchTypeFlags.CodeOneTDef;

            // Holds every Code One write flag whose full mask is present in the current combined
            // value.
            return _barcodeCodeOneWriteSearchTypeFlags;
         }//get
         set
         {
            // Stored before mapping, as in the other group setters.
            _barcodeCodeOneWriteSearchTypeFlags = value;

            // This group's bits are built afresh and take the place of its earlier ones.
            _barcodeSearchTypes = 0;

            // The mappings follow the getter's order: letter versions, then the S family, then the
            // T family.
            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneA) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneA)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneA;


            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneB) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneB)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneB;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneC) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneC)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneC;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneD) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneD)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneD;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneDef) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneDef)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneDef;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneE) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneE)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneE;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneF) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneF)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneF;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneG) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneG)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneG;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneH) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneH)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneH;

            // Each S family flag adds only its own toolkit value.
            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneS10) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneS10)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS10;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneS20) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneS20)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS20;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneS30) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneS30)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneS30;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneSDef) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneSDef)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneSDef;


            // The T family mappings end the list; flags not tested here add nothing.
            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneT16) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneT16)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT16;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneT32) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneT32)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT32;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneT48) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneT48)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneT48;

            if ((_barcodeCodeOneWriteSearchTypeFlags & BarcodeCodeOneWriteSearchTypeFlags.CodeOneTDef) == BarcodeCodeOneWriteSearchTypeFlags.CodeOneTDef)
               _barcodeSearchTypes |= (Leadtools.Barcode.BarcodeSearchTypeFlags)BarcodeTypes.CodeOneTDef;

            // Slot 7 belongs to the Code One write group, the last of the eight slots.
            _theObject.SearchType = SearchTypes(7);
         }//set

      }//IBarcodeData.WriteBarcodeCodeOneSearchType

      #endregion

      /// <summary>
      /// Takes the bits a group setter has just built in _barcodeSearchTypes as that group's own, in
      /// place of those the group had, and returns them with the other groups' bits and the seeded
      /// search type.
      /// </summary>
      private BarcodeSearchTypeFlags SearchTypes(int group)
      {
         // The group's slot is overwritten, not ORed, so bits the group had before and has now
         // dropped leave the result. Example: slot 0 holding 0x30 and a new 1D value of 0x10
         // leaves 0x10 in the slot. An index outside 0 to 7 throws IndexOutOfRangeException.
         _groupSearchTypes[group] = _barcodeSearchTypes;
         // The seed from the wrapped object is the starting value, so its bits are in every result
         // no matter what the slots hold.
         BarcodeSearchTypeFlags searchTypes = _wrappedSearchTypes;
         // All eight slots are ORed in, including the one just written. Because OR does not depend
         // on order, the result is the same whatever order the groups were set in.
         foreach (BarcodeSearchTypeFlags groupSearchTypes in _groupSearchTypes)
            searchTypes |= groupSearchTypes;
         // The caller assigns this to the wrapped object's SearchType. Example: a seed of 0x1,
         // slot 0 holding 0x30 and slot 5 holding 0x400 give 0x431.
         return searchTypes;
      }
   }
}
