/*
 * Declares a dual COM interface for indexed RasterImage access. It offers an index getter and
 * setter plus ranged array copies in and out, each given by source index, destination index and
 * length.
 */
namespace RalteRex
{
   using System;
   using System.Runtime.InteropServices;
   using System.Security.Permissions;
   using Leadtools;

   /// <summary>
   /// Dual, so early-bound clients call through vtable order. Reordering the members breaks them
   /// even if the DispIds stay the same.
   /// </summary>
   [Guid("01650219-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [ComVisible(true)]
   public interface IRasterImageIndexProperty {
      [DispId(1)]
      RasterImage this[int Index]{
         get;
         set;
      }

      [DispId(2)]
      void CopyFrom(ref RasterImage[] source, int sourceIndex, int destinationIndex, int length);

      [DispId(3)]
      void CopyTo(ref IRasterImage[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
