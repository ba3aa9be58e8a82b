/*
 * COM-visible enumeration with a fixed GUID naming two version subtypes, valued 0 and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B589-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogIcoSubTypesIndex
   {
      Version1 = 0,
      Version4 = 1,
   }
}
