/*
 * COM-visible enumeration with a fixed GUID listing three subtypes, numbered 0 to 2.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5A6-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogCcittSubTypesIndex
   {
      G4 = 0,
      O1D = 1,
      O2D = 2,
   }
}
