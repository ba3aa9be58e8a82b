/*
 * Gives callers of a dual interface, through the vtable or IDispatch, indexed get and set of
 * AssociationBox items plus ranged copies.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("0165037B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IAssociationBoxesIndexProperty
   {
      [DispId(1)]
      AssociationBox this[int Index] { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      void CopyFrom(ref AssociationBox[] source, int sourceIndex, int destinationIndex, int length);
      /// <summary>
      /// CopyFrom reads concrete AssociationBox arrays, but CopyTo fills arrays typed as
      /// IAssociationBox.
      /// </summary>
      [DispId(3)]
      void CopyTo(ref IAssociationBox[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
