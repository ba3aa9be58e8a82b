/*
 * COM-visible enumeration with a fixed GUID naming two subtypes, Gif87 as 0 and Gif89 as 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B584-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogGifSubTypesIndex
   {
      Gif87 = 0,
      Gif89 = 1,
   }
}
