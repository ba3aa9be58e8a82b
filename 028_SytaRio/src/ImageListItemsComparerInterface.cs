#pragma warning disable
using System;
using System.Runtime.InteropServices;

using Leadtools.WinForms;

namespace SytaRio {
   /// <summary>IImageListItemsComparer</summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [ComVisible(true)]
   [Guid("016503A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IImageListItemsComparer
   {
      // Methods
      /// <summary>Enables and starting event firing.This enables all events regardless the ComClientSupportsEvents property value.</summary>
      /// <param name="EventNameStringId">Any ImageListItemsComparerEventsIDs enumeration member.</param>
      [DispId(1)]
      void EnableEvent(ImageListItemsComparerEventsIDs EventNameStringId);
      /// <summary>Disables and stopping event firing.This disables all events regardless the ComClientSupportsEvents property value.</summary>
      /// <param name="EventNameStringId">Any ImageListItemsComparerEventsIDs enumeration member.</param>
      [DispId(2)]
      void DisableEvent(ImageListItemsComparerEventsIDs EventNameStringId);
   }

   /// <summary>
   /// This interface defines the outgoing COM event for sorting. Late-bound clients bind by DispId,
   /// so OnSorterCompare has to keep DispId 1 and this Guid has to stay the same.
   /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [ComVisible(true)]
   [Guid("016503A2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IImageListItemsComparerEvents
   {
      // Events
      /// <summary>This event is fired for each time an item comarison is performed in the sorting function.</summary>
      /// <param name="x">Active RasterImageListItem item.</param>
      /// <param name="y">Second RasterImageListItem item.</param>
      /// <returns>Returns an integer value indicates that which item comes before the other in the sort order.</returns>
      [DispId(1)]
      int OnSorterCompare(RasterImageListItem x, RasterImageListItem y);
   }
}
#pragma warning restore
