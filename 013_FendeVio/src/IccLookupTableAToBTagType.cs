/*
 * Wraps the library's A-to-B lookup table tag for COM and builds a new one in stages, since COM
 * creates the class through its parameterless constructor. Curve arrays are staged in private
 * fields: CurveACount, CurveMCount and CurveBCount allocate them. Ctor passes them, with the
 * channel counts, colour lookup table and matrix, to a new library tag. Once a tag exists, reading
 * CurveA, CurveM or CurveB can replace the staged array with the tag's own, and the count
 * properties report the staged length before the tag's.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;


namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.LkupTblAToBTag"), Guid("016510D4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccLookupTableAToBTagType : ObjectSafety, IIccLookupTableAToBTagType
   {
      /// <summary>
      /// The tag every property forwards to; Ctor replaces it, so InputChannels, OutputChannels,
      /// Matrix or ColorLookupTable set on the old tag are not kept.
      /// </summary>
      private Leadtools.ColorConversion.IccLookupTableAToBTagType _theObject;

      public IccLookupTableAToBTagType() 
      {
         _theObject = new Leadtools.ColorConversion.IccLookupTableAToBTagType();
      }

      internal IccLookupTableAToBTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccLookupTableAToBTagType)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccLookupTableAToBTagType) (value);}
      }

      /// <summary>
      /// Staged curve arrays: null until a count setter or curve getter assigns them, and passed to
      /// Ctor as they stand, with any unfilled slots still null.
      /// </summary>
      Leadtools.ColorConversion.IccTagTypeBase[] _curveA;
      Leadtools.ColorConversion.IccTagTypeBase[] _curveM;
      Leadtools.ColorConversion.IccTagTypeBase[] _curveB;
      byte[] _data;
      byte[] _pad;

	   /// <summary>
	   /// Call after setting CurveACount, CurveMCount and CurveBCount, since the staged arrays are
	   /// passed as they stand. The matrix, like the colour lookup table, may be null.
	   /// </summary>
	   void IIccLookupTableAToBTagType.Ctor(int inputChannels, int outputChannels, IccColorLookupTableBase colorLookupTable, IccMatrix matrix)
	   {
		   // Arguments reach the library as inputChannels, outputChannels, then curves B, M, A,
		   // then the unwrapped table and matrix.
		   _theObject = new Leadtools.ColorConversion.IccLookupTableAToBTagType(inputChannels, outputChannels, _curveB, _curveM, _curveA, colorLookupTable == null ? null : (Leadtools.ColorConversion.IccColorLookupTableBase)colorLookupTable.TheObject , matrix == null ? null : (Leadtools.ColorConversion.IccMatrix)matrix.TheObject);
	   }

       IccMatrix IIccLookupTableAToBTagType.Matrix
       {
           get
           {
               // Always returns a wrapper, even when the tag has no matrix; the tag's value, null
               // included, goes to the new IccMatrix.
               return new IccMatrix(_theObject.Matrix);
           }
           set
           {
               // Null clears the matrix; otherwise the wrapper's library matrix is stored.
               _theObject.Matrix = value == null ? null : (Leadtools.ColorConversion.IccMatrix)value.TheObject;
           }
       }

       IccColorLookupTableBase IIccLookupTableAToBTagType.ColorLookupTable
       {
           get
           {
               return new IccColorLookupTableBase(_theObject.ColorLookupTable);
           }
           set
           {
               _theObject.ColorLookupTable = value == null ? null : (Leadtools.ColorConversion.IccColorLookupTableBase)value.TheObject;
           }
       }

       IIccTagTypeBaseIndexProperty IIccLookupTableAToBTagType.CurveA
       {
           get 
           {
               // Returns null while the tag has no curves; otherwise the staged array is
               // replaced by the tag's own curves.
               if (this._theObject.CurveA == null)
               {
                   return null;
               }
               this._curveA = this._theObject.CurveA;
               return new IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty((this._curveA));
           }
       }

       int IIccLookupTableAToBTagType.CurveACount
       {
           get
           {
               // The staged array wins: after CurveACount = 3 this returns 3 even if the tag holds
               // 2 curves, until reading CurveA replaces it.
               if (this._curveA != null)
               {
                   return _curveA.Length;
               }

               return _theObject.CurveA == null ? 0 : _theObject.CurveA.Length;
           }
           set
           {
               // Stages a new array of null slots without touching the tag; only Ctor passes it
               // on, and reading CurveA while the tag has curves replaces it first.
               _curveA = new Leadtools.ColorConversion.IccTagTypeBase[value];
           }
       }


       IIccTagTypeBaseIndexProperty IIccLookupTableAToBTagType.CurveM
       {
           get 
           {  
               // Unlike CurveA and CurveB, this wraps the tag's curves even when there are none.
               _curveM = _theObject.CurveM;

               return new IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty(_curveM);
           }
       }

       int IIccLookupTableAToBTagType.CurveMCount
       {
           get
           {
               if (_curveM != null)
               {
                   return _curveM.Length;
               }

               return _theObject.CurveM == null ? 0 : _theObject.CurveM.Length;
           }
           set
           {
               // Reading CurveM after this setter overwrites the staged array with the tag's
               // curves, or with null, so set this count after any CurveM read.
               _curveM = new Leadtools.ColorConversion.IccTagTypeBase[value];
           }
       }

       IIccTagTypeBaseIndexProperty IIccLookupTableAToBTagType.CurveB
       {
           get 
           {
               if (this._theObject.CurveB == null)
               {
                   return null;
               }

               // Only reached when the tag has B curves, so a staged array survives reading CurveB
               // on a tag without them.
               _curveB = _theObject.CurveB;

               return new IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty(_curveB);

           }
       }

       int IIccLookupTableAToBTagType.CurveBCount
       {
           get
           {
               if (_curveB != null)
               {
                   return _curveB.Length;
               }

               return _theObject.CurveB == null ? 0 : _theObject.CurveB.Length;
           }
           set
           {
               // Stages a new array of null slots for Ctor; the tag's own B curves are untouched.
               _curveB = new Leadtools.ColorConversion.IccTagTypeBase[value];
           }
       }

       IByteIndexProperty IIccLookupTableAToBTagType.Data
       {
           get 
           {
               // Returns null only when the tag has no Data.
               if (this._theObject.Data == null)
               {
                   return null;
               }

               _data = _theObject.Data;
               return new ByteIndexProperty(this._data);
           }
       }

       int IIccLookupTableAToBTagType.DataCount
       {
           get
           {
               // Reports only the tag's data; there is no staged array to prefer, and it returns 0
               // rather than throwing when there is none.
               if (this._theObject.Data != null)
               {
                   return _theObject.Data.Length;
               }

               return 0;
           }
       }

       int IIccLookupTableAToBTagType.OffsetToCurveA
       {
           get
           {
               // The five offsets are read-only and come from the current tag, so they reflect the
               // tag built by the last Ctor call or passed in, not any staged curves.
               return _theObject.OffsetToCurveA;
           }
       }

       int IIccLookupTableAToBTagType.OffsetToColorLookupTable
       {
           get
           {
               return _theObject.OffsetToColorLookupTable;
           }
       }

       int IIccLookupTableAToBTagType.OffsetToCurveM
       {
           get
           {
               return _theObject.OffsetToCurveM;
           }
       }
       
       int IIccLookupTableAToBTagType.OffsetToMatrix
       {
           get
           {
               return _theObject.OffsetToMatrix;
           }
       }

       int IIccLookupTableAToBTagType.OffsetToCurveB
       {
           get
           {
               return _theObject.OffsetToCurveB;
           }
       }

       IByteIndexProperty IIccLookupTableAToBTagType.Pad
       {
           get 
           {
               if (this._theObject.Pad == null)
               {
                   return null;
               }

               return new ByteIndexProperty(this._theObject.Pad);
           }
       }

       int IIccLookupTableAToBTagType.PadCount
       {
           get
           {
               // Counts the tag's Pad, the same bytes the Pad indexer reads.
               if (this._theObject.Pad != null)
               {
                   return _theObject.Pad.Length;
               }

               return 0;
           }
       }

      
       int IIccLookupTableAToBTagType.OutputChannels
       {
           get
           {
               return _theObject.OutputChannels;
           }
           set
           {
               // Changes only the current tag; a later Ctor replaces it with the channel count
               // passed as its argument.
               _theObject.OutputChannels = value;
           }
       }

       int IIccLookupTableAToBTagType.InputChannels
       {
           get
           {
               return _theObject.InputChannels;
           }
           set
           {
               _theObject.InputChannels = value;
           }
       }

       string IIccLookupTableAToBTagType.ToString()
       {
           return _theObject.ToString();
       }

       IIccTagTypeBase IIccLookupTableAToBTagType.IccTagTypeBase
       {
           get
           {
               // TheObject is null only when a null tag was supplied through the internal
               // constructor or setter; otherwise the same tag is wrapped as its base type.
               if (TheObject == null)
               {
                   return null;
               }

               return new IccTagTypeBase(TheObject);
           }
       }
   }
}
