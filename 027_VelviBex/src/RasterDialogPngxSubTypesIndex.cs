/*
 * COM-visible enumeration with a fixed GUID listing six subtypes, numbered 0 to 5, the last two
 * being JBIG1 and JBIG2.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5B3-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogPngxSubTypesIndex
   {
      WSUncompressed = 0,
      WGMRLE = 1,
      WGLE = 2,
      WTILED = 3,
      JBIG1 = 4,
      JBIG2 = 5,
   }
}
