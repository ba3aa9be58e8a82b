/*
 * COM-visible enumeration with a fixed GUID listing four subtypes, uncompressed, Packbits, Lzw and
 * Jbig, valued 0 to 3.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTiffOtherSubTypesIndex
   {
      Uncompressed = 0,
      PackbitsRle = 1,
      Lzw = 2,
      Jbig = 3,
   }
}
