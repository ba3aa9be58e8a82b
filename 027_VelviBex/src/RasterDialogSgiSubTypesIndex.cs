/*
 * COM-visible enumeration with a fixed GUID choosing between uncompressed and run-length RGB, 0
 * and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B58C-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogSgiSubTypesIndex
   {
      UncompressedRgb = 0,
      RleRgb = 1,
   }
}
