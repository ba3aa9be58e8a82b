/*
 * COM-visible enumeration with a fixed GUID offering bitmap (0) and pen (1) manual subtypes.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B590-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogRmfSubTypesIndex
   {
      BitmapManual = 0,
      PenManual = 1,
   }
}
