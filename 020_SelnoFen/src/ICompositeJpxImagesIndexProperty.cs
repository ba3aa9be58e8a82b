/*
 * Gives callers of a dual interface, through the vtable or IDispatch, indexed get and set of
 * CompositeJpxImages items plus ranged copies.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("01650371-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface ICompositeJpxImagesIndexProperty
   {
      [DispId(1)]
      CompositeJpxImages this[int Index] { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      void CopyFrom(ref CompositeJpxImages[] source, int sourceIndex, int destinationIndex, int length);
      /// <summary>
      /// CopyFrom reads concrete CompositeJpxImages arrays, but CopyTo fills arrays typed as
      /// ICompositeJpxImages.
      /// </summary>
      [DispId(3)]
      void CopyTo(ref ICompositeJpxImages[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
