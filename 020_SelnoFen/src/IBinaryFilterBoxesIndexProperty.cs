/*
 * Gives callers of a dual interface, through the vtable or IDispatch, indexed get and set of
 * BinaryFilterBox items plus ranged copies.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("0165037C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IBinaryFilterBoxesIndexProperty
   {
      [DispId(1)]
      BinaryFilterBox this[int Index] { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      void CopyFrom(ref BinaryFilterBox[] source, int sourceIndex, int destinationIndex, int length);
      /// <summary>
      /// CopyFrom reads concrete BinaryFilterBox arrays, but CopyTo fills arrays typed as
      /// IBinaryFilterBox.
      /// </summary>
      [DispId(3)]
      void CopyTo(ref IBinaryFilterBox[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
