/*
 * COM-visible enumeration with a fixed GUID choosing between image (0) and vector (1) subtypes.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogPdfSubTypesIndex
   {
      Image = 0,
      Vector = 1,
   }
}
