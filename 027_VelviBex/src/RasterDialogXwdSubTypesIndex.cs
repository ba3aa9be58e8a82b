/*
 * COM-visible enumeration with a fixed GUID naming two version subtypes, Version10 (0) and
 * Version11 (1).
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521BB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogXwdSubTypesIndex
   {
      Version10 = 0,
      Version11 = 1,
   }
}
