/*
 * COM-visible enumeration with a fixed GUID holding one subtype; int is named explicitly, which is
 * also the default underlying type.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogPict3SubTypesIndex : int
   {
      Uncompressed = 0,
   }
}
