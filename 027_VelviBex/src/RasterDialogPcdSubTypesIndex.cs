/*
 * COM-visible enumeration with a fixed GUID listing five subtypes numbered 0 to 4; the numbers do
 * not follow the order of the base sizes in the names.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5AD-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogPcdSubTypesIndex
   {
      Base16 = 0,
      Base4 = 1,
      Base = 2,
      Base64 = 3,
      Overview = 4,
   }
}
