/*
 * COM-visible enumeration with a fixed GUID offering standard and grayscale manual subtypes, 0 and
 * 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B585-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogPcxSubTypesIndex
   {
      StandardManual = 0,
      GrayscaleManual = 1,
   }
}
