/*
 * COM-visible enumeration with a fixed GUID offering Rgb (0) and Lossless (1) subtypes.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogPng48SubTypesIndex
   {
      Rgb = 0,
      Lossless = 1,
   }
}
