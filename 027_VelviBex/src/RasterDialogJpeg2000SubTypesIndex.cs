/*
 * COM-visible enumeration with a fixed GUID listing three manual subtype choices, numbered 0 to 2.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5AF-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogJpeg2000SubTypesIndex
   {
      JpegManual = 0,
      MrsidManual = 1,
      J2KManual = 2,
   }
}
