/*
 * COM-visible enumeration with a fixed GUID listing five subtypes, uncompressed through Abic,
 * numbered 0 to 4.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTiff4SubTypesIndex
   {
      Uncompressed = 0,
      PackbitsRle = 1,
      Lzw = 2,
      Jbig = 3,
      Abic = 4,
   }
}
