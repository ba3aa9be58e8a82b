/*
 * COM-visible enumeration with a fixed GUID holding one subtype, Jpeg, valued 0.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521AE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTifx24SubTypesIndex
   {
      Jpeg = 0,
   }
}
