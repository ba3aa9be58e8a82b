/*
 * Exposes the library's 8-bit colour lookup table to COM, forwarding every property to one held
 * library object. It uses the same staged build as the 16-bit wrapper: GridPointsCount and
 * DataCount allocate zeroed arrays, the caller fills them, and Ctor(precision) builds a new
 * library table from them. Data here holds bytes and is wrapped in ByteIndexProperty.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ClrLkupTbl8Bit"), Guid("016510D2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccColorLookupTable8Bit : ObjectSafety, IIccColorLookupTable8Bit
   {
      /// <summary>
      /// Replaced wholesale by Ctor and the internal TheObject setter; Ctor carries over only the
      /// grid-point and data arrays it reads.
      /// </summary>
      private Leadtools.ColorConversion.IccColorLookupTable8Bit _theObject;

      public IccColorLookupTable8Bit() 
      {
         _theObject = new Leadtools.ColorConversion.IccColorLookupTable8Bit();
      }

      internal IccColorLookupTable8Bit(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccColorLookupTable8Bit)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccColorLookupTable8Bit) (value);}
      }

	  void IIccColorLookupTable8Bit.Ctor(byte percision)
	  {
		  // Reads NumberOfGridPoints and Data from the table being replaced, so set both counts
		  // and fill the arrays before calling.
		  _theObject = new Leadtools.ColorConversion.IccColorLookupTable8Bit(_theObject.NumberOfGridPoints, percision, _theObject.Data);
	  }

      IByteIndexProperty IIccColorLookupTable8Bit.Data
       {
           get 
           {
               if (this._theObject.Data == null)
               {
                   return null;
               }

               return new ByteIndexProperty(this._theObject.Data);
           }
       }

       int IIccColorLookupTable8Bit.DataCount
       {
           get
           {
               // Throws NullReferenceException if the table has no data; Data returns null in that
               // case.
               return _theObject.Data.Length;
           }
           set
           {
               // A negative value throws OverflowException; DataCount = 8 yields eight zero bytes.
               _theObject.Data = new byte[value];
           }
       }

       IByteIndexProperty IIccColorLookupTable8Bit.NumberOfGridPoints
       {
           get 
           {
               if (this._theObject.NumberOfGridPoints == null)
               {
                   return null;
               }

               return new ByteIndexProperty(this._theObject.NumberOfGridPoints);
           }
       }

       int IIccColorLookupTable8Bit.GridPointsCount
       {
           get
           {
               return _theObject.NumberOfGridPoints.Length;
           }
           set
           {
               _theObject.NumberOfGridPoints = new byte[value];
           }
       }
 
       string IIccColorLookupTable8Bit.ToString()
       {
           return _theObject.ToString();
       }

       IIccColorLookupTableBase IIccColorLookupTable8Bit.IccColorLookupTableBase
       {
           get
           {
               if (TheObject == null)
               {
                   return null;
               }

               return new IccColorLookupTableBase(TheObject);
           }
       }
    }
}
