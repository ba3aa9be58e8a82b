/*
 * COM-visible enumeration with a fixed GUID listing three subtypes, two uncompressed byte orders
 * and one run-length option, valued 0 to 2.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5B0-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogFlagPixSubTypesIndex
   {
      UncompressedByteFlex = 0,
      UncompressedByteUnix = 1,
      LeadRle = 2,
   }
}
