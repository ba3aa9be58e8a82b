/*
 * Gives COM a view of the parts shared by the 8-bit and 16-bit lookup tables: pad bytes, precision
 * and grid points. The table wrappers create it through their IccColorLookupTableBase property,
 * passing in their own library table.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;


namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ClrLkupTblBase"), Guid("016510D1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccColorLookupTableBase : ObjectSafety, IIccColorLookupTableBase
   {
      private Leadtools.ColorConversion.IccColorLookupTableBase _theObject;

      /// <summary>
      /// Leaves the library object null, so each property except TheObject throws
      /// NullReferenceException until the internal setter or constructor supplies a table.
      /// </summary>
      public IccColorLookupTableBase() 
      {
      }

      internal IccColorLookupTableBase(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccColorLookupTableBase)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccColorLookupTableBase) (value);}
      }

     

       IByteIndexProperty IIccColorLookupTableBase.Pad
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

       int IIccColorLookupTableBase.PadCount
       {
           get
           {
               // Read-only, and throws NullReferenceException when Pad is null, where the Pad
               // getter returns null.
               return _theObject.Pad.Length;
           }
       }

       byte IIccColorLookupTableBase.Precision
       {
           get
           {
               return _theObject.Precision;
           }
           set
           {
               // Unlike the table wrappers' Ctor, this changes precision on the existing object
               // without rebuilding it.
               _theObject.Precision = value;
           }
       }

       IByteIndexProperty IIccColorLookupTableBase.NumberOfGridPoints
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

       int IIccColorLookupTableBase.GridPointsCount
       {
           get
           {
               return _theObject.NumberOfGridPoints.Length;
           }
           set
           {
               // Allocates a fresh zeroed array of this length; a negative value throws
               // OverflowException.
               _theObject.NumberOfGridPoints = new byte[value];
           }
       }
    }
}
