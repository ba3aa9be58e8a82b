/*
 * COM-visible enumeration with a fixed GUID holding two subtype values, 0 and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5A3-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogCmwSubTypesIndex
   {
      LeadMrc = 0,
      Mrc = 1,
   }
}
