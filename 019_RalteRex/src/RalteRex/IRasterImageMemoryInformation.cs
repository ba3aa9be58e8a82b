/*
 * Declares the IDispatch view of an image's memory settings: information flags, tile view and tile
 * counts, tile size and memory flags, all readable and writable. It also has a get-only Empty
 * member.
 */
namespace RalteRex
{
   using System;
   using System.Runtime.InteropServices;
   using System.Security.Permissions;
   using Leadtools;

   [ComVisible(true)]
   [Guid("0165026E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterImageMemoryInformation {
      [DispId(1)]
      RasterImageInformationFlags Flags {
         get;
         set;
      }

      [DispId(2)]
      int TileViews {
         get;
         set;
      }

      [DispId(3)]
      int MaximumTileViews {
         get;
         set;
      }

      [DispId(4)]
      int ConventionalTiles {
         get;
         set;
      }

      [DispId(5)]
      int TotalTiles {
         get;
         set;
      }

      [DispId(6)]
      int TileSize {
         get;
         set;
      }

      [DispId(7)]
      RasterMemoryFlags MemoryFlags {
         get;
         set;
      }

      /// <summary>
      /// Exposed as an instance getter that returns the concrete RasterImageMemoryInformation type,
      /// not this interface.
      /// </summary>
      [DispId(8)]
      RasterImageMemoryInformation Empty {
         get;
      }
   }
}
