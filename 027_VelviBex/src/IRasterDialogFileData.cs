/*
 * Declares a late-bound COM interface with read-only access to a dialog file entry's options,
 * images, codec information and name, and a Dispose method for releasing the entry.
 */
using System;
using System.Runtime.InteropServices;
namespace VelviBex
{
   /// <summary>
   /// As an IDispatch-only interface, callers reach each member by its DispId, so changing a number
   /// breaks callers already bound to it.
   /// </summary>
   [Guid("016502DF-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterDialogFileData
   {
      [DispId(2)]
      RasterDialogFileOptions Options
      {
         get;
      }
      [DispId(3)]
      bool LoadRotated
      {
         get;
      }
      [DispId(4)]
      bool LoadCompressed
      {
         get;
      }
      [DispId(5)]
      int Passes
      {
         get;
      }
      [DispId(6)]
      int PageNumber
      {
         get;
      }
      [DispId(7)]
      PelbeTix.CodecsImageInfo FileInfo
      {
         get;
      }
      [DispId(8)]
      RalteRex.RasterImage Thumbnail
      {
         get;
      }
      [DispId(9)]
      RalteRex.RasterImage Image
      {
         get;
      }
      [DispId(10)]
      string Name
      {
         get;
      }
      [DispId(11)]
      void Dispose();
   }
}
