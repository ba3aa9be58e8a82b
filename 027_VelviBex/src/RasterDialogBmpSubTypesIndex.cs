/*
 * COM-visible enumeration with a fixed GUID, giving two subtype choices numbered from zero.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B591-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogBmpSubTypesIndex
   {
      UncompressedManual = 0,
      RleManual = 1,
   }
}
