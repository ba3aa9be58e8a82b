/*
 * Exposes a toolkit RasterImageListItemCollection to COM, forwarding each member to the collection
 * held in _theObject. The public constructor leaves that field null, so Ctor must run, or
 * TheObject must be set internally, before any other member is used. Items are unwrapped through
 * their TheObject on the way in and wrapped in a new RasterImageListItem on the way out, with null
 * passed through as null. Every member except Count turns any exception from the toolkit into an
 * ArgumentException.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 108,109

namespace SytaRio
{


   [Guid("016512C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXWinFrms.RasImgLstItemCollection")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class RasterImageListItemCollection : RalteRex.ObjectSafety, IRasterImageListItemCollection
   {

      private Leadtools.WinForms.RasterImageListItemCollection _theObject;

      public RasterImageListItemCollection()
      {
      }

      /// <summary>
      /// The internal route lets other wrappers share an existing toolkit collection instead of
      /// creating one.
      /// </summary>
      internal RasterImageListItemCollection(Object theObject)
      {
         _theObject = (Leadtools.WinForms.RasterImageListItemCollection)theObject;
      }

      public virtual Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.WinForms.RasterImageListItemCollection)value;
         }
      }

      void IRasterImageListItemCollection.Ctor(RasterImageList imageList)
      {
         // Replaces any collection held before. The owning list is unwrapped the same way items
         // are, and a null list reaches the toolkit constructor as null.
         _theObject = new Leadtools.WinForms.RasterImageListItemCollection(imageList == null ? null : (Leadtools.WinForms.RasterImageList)imageList.TheObject);

      }

      /// <summary>
      /// The rethrown ArgumentException carries only the original message, so the original
      /// exception type and stack trace are lost. The same pattern appears in each member below.
      /// </summary>
      void IRasterImageListItemCollection.Add(RasterImageListItem item)
      {
         try
         {
            _theObject.Add(item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      /// <summary>
      /// Returns false when the toolkit collection reports the item was not found; this matches on
      /// the unwrapped toolkit item, not on the wrapper.
      /// </summary>
      Boolean IRasterImageListItemCollection.Remove(RasterImageListItem item)
      {
         try
         {
            return _theObject.Remove(item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      void IRasterImageListItemCollection.RemoveAt(int index)
      {
         try
         {
            _theObject.RemoveAt(index);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      void IRasterImageListItemCollection.Insert(int index, RasterImageListItem item)
      {
         try
         {
            _theObject.Insert(index, item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      int IRasterImageListItemCollection.IndexOf(RasterImageListItem item)
      {
         try
         {
            return _theObject.IndexOf(item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      Boolean IRasterImageListItemCollection.Contains(RasterImageListItem item)
      {
         try
         {
            return _theObject.Contains(item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      void IRasterImageListItemCollection.Clear()
      {
         try
         {
            _theObject.Clear();
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      RasterImageListItem IRasterImageListItemCollection.GetAt(int index)
      {
         try
         {
            // Reads the indexer twice; an empty slot returns null, and an out-of-range index
            // surfaces as ArgumentException through the catch.
            if (_theObject[index] == null) return null;
            // Each call builds a fresh wrapper, so two calls for the same index give different
            // wrapper objects around the same item.
            return new RasterImageListItem(_theObject[index]);
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      void IRasterImageListItemCollection.SetAt(int index, RasterImageListItem item)
      {
         try
         {
            _theObject[index] = item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject;
         }
         catch (Exception E)
         {
            throw new ArgumentException(E.Message);
         }
      }

      /// <summary>
      /// Outside any try block, so a failure here, such as reading Count before Ctor, is not turned
      /// into ArgumentException.
      /// </summary>
      Int32 IRasterImageListItemCollection.Count
      {
         get
         {
            return _theObject.Count;
         }
      }
   }
}
