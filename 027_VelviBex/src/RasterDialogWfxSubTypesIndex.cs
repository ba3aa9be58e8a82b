/*
 * COM-visible enumeration with a fixed GUID offering two Ccitt subtypes, one-dimensional Group 3
 * (0) and Group 4 (1).
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01652199-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogWfxSubTypesIndex
   {
      CcittGroup3OneDimension = 0,
      CcittGroup4 = 1,
   }
}
