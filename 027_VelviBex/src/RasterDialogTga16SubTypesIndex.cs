/*
 * COM-visible enumeration with a fixed GUID offering uncompressed (0) and run-length (1) subtypes.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521AF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTga16SubTypesIndex
   {
      Uncompressed = 0,
      Rle = 1,
   }
}
