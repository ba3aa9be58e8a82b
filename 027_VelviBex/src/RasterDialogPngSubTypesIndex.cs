/*
 * COM-visible enumeration with a fixed GUID with the same two names and values as the Png48
 * enumeration.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5AB-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogPngSubTypesIndex
   {
      Rgb = 0,
      Lossless = 1,
   }
}
