/*
 * Declares four COM-visible page save modes numbered 0 to 3, so an unset value reads as Append.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("0165202E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsSavePageMode
      {
         Append,
         Insert,
         Replace,
         Overwrite
      }
}
