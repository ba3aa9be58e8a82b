/*
 * Wraps the library's profile sequence description tag for COM, holding one library tag and
 * exchanging its Description as an IccProfileSequenceDescription wrapper. Ctor replaces the tag
 * with one built from a finished sequence description.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ProfSeqDescTag"), Guid("016510D8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccProfileSequenceDescriptionTagType : ObjectSafety, IIccProfileSequenceDescriptionTagType
   {
      private Leadtools.ColorConversion.IccProfileSequenceDescriptionTagType _theObject;

      public IccProfileSequenceDescriptionTagType() 
      {
         _theObject = new Leadtools.ColorConversion.IccProfileSequenceDescriptionTagType();
      }

      internal IccProfileSequenceDescriptionTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccProfileSequenceDescriptionTagType)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccProfileSequenceDescriptionTagType) (value);}
      }
      void IIccProfileSequenceDescriptionTagType.Ctor(IccProfileSequenceDescription description)
	  {
		  // Unlike the other wrappers' nullable arguments, description has no null check, so null
		  // throws NullReferenceException.
		  _theObject = new Leadtools.ColorConversion.IccProfileSequenceDescriptionTagType((Leadtools.ColorConversion.IccProfileSequenceDescription)description.TheObject);
	  }

       IccProfileSequenceDescription IIccProfileSequenceDescriptionTagType.Description
       {
           get
           {
               // Each read returns a new wrapper around the tag's current description.
               return new IccProfileSequenceDescription(_theObject.Description);
           }
           set
           {
               // Null throws NullReferenceException here; the value is cast to the library's
               // sequence description.
               _theObject.Description = (Leadtools.ColorConversion.IccProfileSequenceDescription)value.TheObject;
           }
       }
 
       string IIccProfileSequenceDescriptionTagType.ToString()
       {
           return _theObject.ToString();
       }

       IIccTagTypeBase IIccProfileSequenceDescriptionTagType.IccTagTypeBase
       {
           get
           {
               // Unlike the other tag wrappers, TheObject is not checked for null before wrapping.
               return new IccTagTypeBase(TheObject);
           }
       }
    }
}
