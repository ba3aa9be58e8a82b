/*
 * Declares a COM-visible page event state; Before, being 0, is the default.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652027-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsPageEventState
      {
         Before,
         After
      }
}
