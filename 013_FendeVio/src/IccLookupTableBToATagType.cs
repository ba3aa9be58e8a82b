/*
 * Wraps the library's B-to-A lookup table tag for COM with the same staged build as the A-to-B
 * wrapper. The three curve count setters stage arrays of empty slots, and Ctor passes them with
 * the channel counts, colour lookup table and matrix to a new library tag. Reading a curve
 * property while the tag has those curves swaps the staged array for the tag's own. When the tag
 * has none, each of CurveA, CurveM and CurveB returns null and leaves the staged array alone.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.LkupTblBToATag"), Guid("016510D5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccLookupTableBToATagType : ObjectSafety, IIccLookupTableBToATagType
   {
      /// <summary>
      /// Replaced by each Ctor call, which drops any channel count, matrix or colour lookup table
      /// set on the previous tag.
      /// </summary>
      private Leadtools.ColorConversion.IccLookupTableBToATagType _theObject;

      public IccLookupTableBToATagType() 
      {
         _theObject = new Leadtools.ColorConversion.IccLookupTableBToATagType();
      }

      internal IccLookupTableBToATagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccLookupTableBToATagType)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccLookupTableBToATagType) (value);}
      }

      /// <summary>
      /// Curve arrays staged for Ctor; null until a count setter allocates one or a curve getter
      /// stores the tag's array here.
      /// </summary>
      Leadtools.ColorConversion.IccTagTypeBase[] _curveA;
      Leadtools.ColorConversion.IccTagTypeBase[] _curveM;
      Leadtools.ColorConversion.IccTagTypeBase[] _curveB;
      byte[] _data;
      byte[] _pad;

      /// <summary>
      /// Set the curve counts first, because the staged arrays are passed as they stand. The matrix
      /// argument, like the colour lookup table, may be null.
      /// </summary>
      void IIccLookupTableBToATagType.Ctor(int inputChannels, int outputChannels, IccColorLookupTableBase colorLookupTable, IccMatrix matrix)
	   {
		   // Curves go to the library in the order B, M, A after the two channel counts; a null
		   // table or matrix is passed as null.
		   _theObject = new Leadtools.ColorConversion.IccLookupTableBToATagType(inputChannels, outputChannels, _curveB, _curveM, _curveA, colorLookupTable == null ? null : (Leadtools.ColorConversion.IccColorLookupTableBase)colorLookupTable.TheObject , matrix == null ? null : (Leadtools.ColorConversion.IccMatrix)matrix.TheObject);
	   }

       IccMatrix IIccLookupTableBToATagType.Matrix
       {
           get
           {
               // Never returns null: even when the tag has no matrix, its null value is wrapped in
               // a new IccMatrix.
               return new IccMatrix(_theObject.Matrix);
           }
           set
           {
               // Null clears the matrix; otherwise the IccMatrix wrapper's library object is cast
               // and stored.
               _theObject.Matrix = value == null ? null : (Leadtools.ColorConversion.IccMatrix)value.TheObject;
           }
       }

       IccColorLookupTableBase IIccLookupTableBToATagType.ColorLookupTable
       {
           get
           {
               return new IccColorLookupTableBase(_theObject.ColorLookupTable);
           }
           set
           {
               // Null clears the tag's colour lookup table; otherwise the wrapper's own library
               // table is stored on the current tag.
               _theObject.ColorLookupTable = value == null ? null : (Leadtools.ColorConversion.IccColorLookupTableBase)value.TheObject;
           }
       }
       
       IIccTagTypeBaseIndexProperty IIccLookupTableBToATagType.CurveA
       {
           get 
           {
               // Returns null while the tag has no curves; otherwise the staged array is
               // replaced by the tag's curves.
               if (this._theObject.CurveA == null)
               {
                   return null;
               }
               this._curveA = this._theObject.CurveA;
               return new IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty((this._curveA));
           }
       }

       int IIccLookupTableBToATagType.CurveACount
       {
           get
           {
               // Prefers the staged array: with CurveACount = 2 and a tag holding 5 curves, this
               // returns 2 until CurveA is read, then 5.
               if (this._curveA != null)
               {
                   return _curveA.Length;
               }

               return _theObject.CurveA == null ? 0 : _theObject.CurveA.Length;
           }
           set
           {
               _curveA = new Leadtools.ColorConversion.IccTagTypeBase[value];
           }
       }

       IIccTagTypeBaseIndexProperty IIccLookupTableBToATagType.CurveM
       {
           get 
           {
               // Unlike the A-to-B wrapper, a tag without M curves returns null here and the
               // staged array survives.
               if (this._theObject.CurveM == null)
               {
                   return null;
               }

               _curveM = _theObject.CurveM;

               return new IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty(_curveM);
           }
       }

       int IIccLookupTableBToATagType.CurveMCount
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
               // Stages a fresh array of null slots; CurveMCount = 3 then reports 3 until CurveM
               // is read on a tag that has M curves.
               _curveM = new Leadtools.ColorConversion.IccTagTypeBase[value];
           }
       }

       IIccTagTypeBaseIndexProperty IIccLookupTableBToATagType.CurveB
       {
           get 
           {
               if (this._theObject.CurveB == null)
               {
                   return null;
               }

               _curveB = _theObject.CurveB;

               return new IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty(_curveB);

           }
       }

       int IIccLookupTableBToATagType.CurveBCount
       {
           get
           {
               if (_curveB != null)
               {
                   return _curveB.Length;
               }

               // With nothing staged, a tag without B curves counts as 0 rather than throwing.
               return _theObject.CurveB == null ? 0 : _theObject.CurveB.Length;
           }
           set
           {
               _curveB = new Leadtools.ColorConversion.IccTagTypeBase[value];
           }
       }

       IByteIndexProperty IIccLookupTableBToATagType.Data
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

       int IIccLookupTableBToATagType.DataCount
       {
           get
           {
               // Counts the tag's data directly, returning 0 when there is none; nothing staged is
               // consulted.
               if (this._theObject.Data != null)
               {
                   return _theObject.Data.Length;
               }

               return 0;
           }
       }

       int IIccLookupTableBToATagType.OffsetToCurveA
       {
           get
           {
               // Offsets are read-only and come only from the current tag, which staged curves do
               // not touch before Ctor.
               return _theObject.OffsetToCurveA;
           }
       }

       int IIccLookupTableBToATagType.OffsetToColorLookupTable
       {
           get
           {
               return _theObject.OffsetToColorLookupTable;
           }
       }

       int IIccLookupTableBToATagType.OffsetToCurveM
       {
           get
           {
               return _theObject.OffsetToCurveM;
           }
       }

       int IIccLookupTableBToATagType.OffsetToMatrix
       {
           get
           {
               return _theObject.OffsetToMatrix;
           }
       }

       int IIccLookupTableBToATagType.OffsetToCurveB
       {
           get
           {
               return _theObject.OffsetToCurveB;
           }
       }

       IByteIndexProperty IIccLookupTableBToATagType.Pad
       {
           get 
           {
               // Returns null only when the tag has no Pad.
               if (this._theObject.Pad == null)
               {
                   return null;
               }
               _pad = _theObject.Pad;
               return new ByteIndexProperty(this._pad);
           }
       }
      
       int IIccLookupTableBToATagType.PadCount
       {
           get
           {
               // Counts the tag's own Pad.
               if (this._theObject.Pad != null)
               {
                   return _theObject.Pad.Length;
               }

               return 0;
           }
       }


       int IIccLookupTableBToATagType.OutputChannels
       {
           get
           {
               return _theObject.OutputChannels;
           }
           set
           {
               // Sets the value on the current tag only; calling Ctor afterwards replaces the tag
               // and uses the Ctor argument instead.
               _theObject.OutputChannels = value;
           }
       }

       int IIccLookupTableBToATagType.InputChannels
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
 
       string IIccLookupTableBToATagType.ToString()
       {
           return _theObject.ToString();
       }

       IIccTagTypeBase IIccLookupTableBToATagType.IccTagTypeBase
       {
           get
           {
               // Null only when a null tag was supplied through the internal constructor or
               // setter; otherwise the same tag is wrapped as its base type.
               if (TheObject == null)
               {
                   return null;
               }

               return new IccTagTypeBase(TheObject);
           }
       }
   }
}
