/*
 * Wraps the library's profile sequence description for COM. ProfileDescriptionCount sizes an array
 * of profile descriptions, the caller fills its slots, and Ctor builds a new library sequence from
 * that array. Empty gives a fresh wrapper around the library's empty value.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   /// <summary>
   /// COM wrapper for a profile sequence description; it starts from the library's Empty value.
   /// </summary>
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ProfSeqDesc"), Guid("016510D7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccProfileSequenceDescription : ObjectSafety, IIccProfileSequenceDescription
   {
      private Leadtools.ColorConversion.IccProfileSequenceDescription _theObject;

      public IccProfileSequenceDescription() 
      {
		  // Empty holds no profile descriptions yet.
		  _theObject = Leadtools.ColorConversion.IccProfileSequenceDescription.Empty;
      }

      internal IccProfileSequenceDescription(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccProfileSequenceDescription)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccProfileSequenceDescription) (value);}
      }

      void IIccProfileSequenceDescription.Ctor()
      {
		  // Takes no arguments; the current ProfileDescription array, sized by
		  // ProfileDescriptionCount, is all it passes on.
		  _theObject = new Leadtools.ColorConversion.IccProfileSequenceDescription(_theObject.ProfileDescription);
      }

       IIccProfileDescriptionIndexProperty IIccProfileSequenceDescription.ProfileDescription
       {
           get 
           {
               // Always wraps, even when the sequence holds no array.
               return new IccProfileDescriptionIndexProperty(_theObject.ProfileDescription);    
           }
       }

       int IIccProfileSequenceDescription.ProfileDescriptionCount
       {
           get
           {
               // Throws NullReferenceException if the sequence has no array.
               return _theObject.ProfileDescription.Length;
           }
           set
           {
               // Slots start null; ProfileDescriptionCount = 2 gives two empty entries to fill
               // before Ctor.
               _theObject.ProfileDescription = new Leadtools.ColorConversion.IccProfileDescription[value];
           }
       }


       IccProfileSequenceDescription IIccProfileSequenceDescription.Empty
       {
           get
           {
               return new IccProfileSequenceDescription(Leadtools.ColorConversion.IccProfileSequenceDescription.Empty);
           }
       }
 
       string IIccProfileSequenceDescription.ToString()
       {
           return _theObject.ToString();
       }
    }
}
