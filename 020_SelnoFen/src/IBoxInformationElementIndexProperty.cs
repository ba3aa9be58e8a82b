/*
 * Gives callers of a dual interface, through the vtable or IDispatch, indexed get and set of
 * BoxInformationElement items plus ranged copies.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("01650379-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IBoxInformationElementIndexProperty
   {
      [DispId(1)]
      BoxInformationElement this[int Index] { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      void CopyFrom(ref BoxInformationElement[] source, int sourceIndex, int destinationIndex, int length);
      /// <summary>
      /// CopyFrom reads concrete BoxInformationElement arrays, but CopyTo fills arrays typed as
      /// IBoxInformationElement.
      /// </summary>
      [DispId(3)]
      void CopyTo(ref IBoxInformationElement[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
