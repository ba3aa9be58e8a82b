using Leadtools;

namespace PelbeTix
{
   /// <summary>
   /// Several names share one underlying value here. Code that converts these to strings or
   /// switches on them cannot tell the aliases apart.
   /// </summary>
   [System.Runtime.InteropServices.GuidAttribute("01652021-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsCompression
      {
         /// <summary>
         /// Cmp is an alias of Lead0, so both are 0.
         /// </summary>
         Cmp = Lead0,
         Lead0 = 0,
         Lead1 = 1,
         /// <summary>
         /// Jpeg444 equals Lead1 (1).
         /// </summary>
         Jpeg444 = 1,
         TifJpeg444 = 2,
         /// <summary>
         /// Implicit numbering continues from TifJpeg444: Jpeg411 is 3, TifJpeg411 is 4, Jpeg422 is
         /// 5 and TifJpeg422 is 6.
         /// </summary>
         Jpeg411,
         TifJpeg411,
         Jpeg422,
         TifJpeg422,
         /// <summary>
         /// TiffCcitt follows TifJpeg422 as 7; the fax entries after it are 8, 9 and 10.
         /// </summary>
         TiffCcitt = 7,
         TiffCcittG3Fax1Dim,
         TiffCcittG3Fax2Dim,
         TiffCcittG4Fax
      }
   }
