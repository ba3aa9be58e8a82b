/*
 * Wraps the library's colorant order tag for COM. The colorant bytes are sized with
 * ColorantsDataCount, which allocates a zeroed array, and accessed through the ColorantsData index
 * wrapper. No Ctor step exists because the parameterless constructor already creates a library
 * tag.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ClrantOrdrTag"), Guid("016510D0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccColorantOrderTagType : ObjectSafety, IIccColorantOrderTagType
   {
      private Leadtools.ColorConversion.IccColorantOrderTagType _theObject;

      public IccColorantOrderTagType() 
      {
         _theObject = new Leadtools.ColorConversion.IccColorantOrderTagType();
      }

      internal IccColorantOrderTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccColorantOrderTagType)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccColorantOrderTagType) (value);}
      }

     
       IByteIndexProperty IIccColorantOrderTagType.ColorantsData
       {
           get
           {
               if (this._theObject.ColorantsData == null)
               {
                   return null;
               }

               return new ByteIndexProperty(this._theObject.ColorantsData);
           }
       }

       int IIccColorantOrderTagType.ColorantsDataCount
       {
           get
           {
               // Throws NullReferenceException when the tag has no colorant data; ColorantsData
               // returns null instead.
               return _theObject.ColorantsData.Length;
           }
           set
           {
               // Discards existing colorant bytes; ColorantsDataCount = 4 leaves four zeros.
               _theObject.ColorantsData = new byte[value];
           }
       }
 
       string IIccColorantOrderTagType.ToString()
       {
           return _theObject.ToString();
       }

       IIccTagTypeBase IIccColorantOrderTagType.IccTagTypeBase
       {
           get
           {
               // Gives a view of the same tag as its base type through the IccTagTypeBase wrapper.
               if (TheObject == null){return null;}

               return new IccTagTypeBase(TheObject);
           }
       }
    }
}
