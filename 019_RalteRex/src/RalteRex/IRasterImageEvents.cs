/*
 * Declares the IDispatch callback interface for image changes: a single OnChanged at DispId 1 that
 * receives RasterImageChangedFlags.
 */
namespace RalteRex
{
   using System;
   using System.Runtime.InteropServices;
   using System.Security.Permissions;
   using Leadtools;

   [ComVisible(true)]
   [Guid("0165026B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterImageEvents {
      [DispId(1)]
      void OnChanged(RasterImageChangedFlags flags);
   }
}
