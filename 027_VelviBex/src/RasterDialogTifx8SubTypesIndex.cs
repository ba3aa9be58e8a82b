/*
 * COM-visible enumeration with a fixed GUID holding one subtype, JbigT43ItuLab, valued 0.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521AD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTifx8SubTypesIndex
   {
      JbigT43ItuLab = 0,
   }
}
