/*
 * Exposes the library's 16-bit colour lookup table to COM by holding one library object and
 * forwarding each property to it. COM creates the class through its parameterless constructor, so
 * a table is built in steps: set GridPointsCount and DataCount to allocate zeroed arrays, fill
 * them, then call Ctor with the precision. Ctor builds a new library table from those arrays.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ClrLkupTbl16Bit"), Guid("016510D3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccColorLookupTable16Bit : ObjectSafety, IIccColorLookupTable16Bit
   {
      private Leadtools.ColorConversion.IccColorLookupTable16Bit _theObject;

      public IccColorLookupTable16Bit() 
      {
         _theObject = new Leadtools.ColorConversion.IccColorLookupTable16Bit();
      }

      internal IccColorLookupTable16Bit(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccColorLookupTable16Bit)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccColorLookupTable16Bit) (value);}
      }

	  void IIccColorLookupTable16Bit.Ctor(byte percision)
	  {
		  // Precision is the only argument; grid points and data are read from the current table,
		  // so set and fill them first.
		  _theObject = new Leadtools.ColorConversion.IccColorLookupTable16Bit(_theObject.NumberOfGridPoints, percision, _theObject.Data);
	  }


       IInt32IndexProperty IIccColorLookupTable16Bit.Data
       {
           get
           {
               try
               {
                   // Any exception here is rethrown as ArgumentException carrying only the
                   // original message.
                   if (this._theObject.Data == null)
                   {
                       return null;
                   }

                   return new Int32IndexProperty(this._theObject.Data);
               }
               catch (Exception ex)
               {
                   throw new ArgumentException(ex.Message);
               }
           }
       }

       int IIccColorLookupTable16Bit.DataCount
       {
           get
           {
               // Throws NullReferenceException when the table has no data, where Data returns null
               // instead.
               return _theObject.Data.Length;
           }
           set
           {
               // Discards old values: DataCount = 24 gives 24 ushort entries, all 0; a negative
               // count throws OverflowException.
               _theObject.Data = new ushort[value];
           }
       }

       IByteIndexProperty IIccColorLookupTable16Bit.NumberOfGridPoints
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

       int IIccColorLookupTable16Bit.GridPointsCount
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
 
       string IIccColorLookupTable16Bit.ToString()
       {
           return _theObject.ToString();
       }

       IIccColorLookupTableBase IIccColorLookupTable16Bit.IccColorLookupTableBase
       {
           get
           {
               // Passes the same library table to the base wrapper, whose constructor casts it to
               // the library's IccColorLookupTableBase.
               if (TheObject == null)
               {
                   return null;
               }

               return new IccColorLookupTableBase(TheObject);
           }
       }
   }
}
