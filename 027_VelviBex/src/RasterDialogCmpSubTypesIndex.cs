/*
 * COM-visible enumeration with a fixed GUID offering two subtype choices, standard and
 * progressive, from zero.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B599-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogCmpSubTypesIndex
   {
      StandardManual = 0,
      ProgressiveManual = 1,
   }
}
