/*
 * COM-visible enumeration with a fixed GUID holding one subtype, JbigT43, valued 0.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521AC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTifx3SubTypesIndex
   {
      JbigT43 = 0,
   }
}
