/*
 * COM-visible enumeration with a fixed GUID listing three Ccitt variants plus Jbig, numbered 0 to
 * 3.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521AB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTifx1SubTypesIndex
   {
      CcittG4 = 0,
      CcittG31D = 1,
      CcittG32D = 2,
      Jbig = 3,
   }
}
