/*
 * Wraps a Leadtools IccTagList for COM and exposes its Tags array through an IccTagIndexProperty.
 * TagsCount sets the array's length, and Ctor rebuilds the list from the array Tags holds at the
 * time of the call. Empty gives clients a wrapper around the library's empty list.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510E4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.TagLst")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccTagList : RalteRex.ObjectSafety,IIccTagList
   {
      private Leadtools.ColorConversion.IccTagList _theObject;
      /// <summary>
      /// Starts as the library's Empty list, holding no tags.
      /// </summary>
      public IccTagList()
      {
         _theObject = Leadtools.ColorConversion.IccTagList.Empty;
      }
      internal IccTagList(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccTagList)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccTagList)value; }
      }
      
      void IIccTagList.Ctor()
      {
         
         // Reads Tags from the current list, initially the library's Empty list, and replaces
         // _theObject with a new list built from that array.
         _theObject = new Leadtools.ColorConversion.IccTagList(_theObject.Tags);
      }
      
      IIccTagIndexProperty IIccTagList.Tags
      {
         get
         {
            // Builds a new index wrapper on every read, with no null check on Tags.
            return new IccTagIndexProperty(_theObject.Tags);
            
         }
      }
      int IIccTagList.TagsCount
      {
         get
         {
            // Throws NullReferenceException when Tags is null.
            return _theObject.Tags.Length;
         }
         set
         {
            // Replaces Tags with a new array of default IccTag elements, discarding the old ones;
            // a negative length throws OverflowException.
            _theObject.Tags = new Leadtools.ColorConversion.IccTag[value];
         }
      }
      
      IccTagList IIccTagList.Empty
      {
         get
         {
            // Returns a new wrapper around the library's static Empty list and leaves this
            // instance unchanged.
            return new IccTagList(Leadtools.ColorConversion.IccTagList.Empty);
         }
      }


      String IIccTagList.ToString()
      {
         return _theObject.ToString();
      }
   }
}
