using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies the type of TWAIN capability item.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165215A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainItemType
   {
      /// <summary>
      /// 8-bit signed integer.
      /// </summary>
      Int8 = 0,
      /// <summary>
      /// 16-bit signed integer.
      /// </summary>
      Int16 = 1,
      /// <summary>
      /// 32-bit signed integer.
      /// </summary>
      Int32 = 2,
      /// <summary>
      /// 8-bit unsigned integer.
      /// </summary>
      Uint8 = 3,
      /// <summary>
      /// 16-bit unsigned integer.
      /// </summary>
      Uint16 = 4,
      /// <summary>
      /// 32-bit unsigned integer.
      /// </summary>
      Uint32 = 5,
      /// <summary>
      /// single-bit boolean.
      /// </summary>
      Bool = 6,
      /// <summary>
      /// OS/2 2.x type FIX32, implemented as a 32-bit signed integer with 16 bits to the right of an implied binary point.
      /// </summary>
      Fix32 = 7,
      /// <summary>
      /// Container of four TW_FIX32 values: left, top, right, bottom. the measurement to use is identified by a separate capability.
      /// </summary>
      Frame = 8,
      /// <summary>
      /// TW_MEMREF of char buffer.
      /// </summary>
      Str32 = 9,
      /// <summary>
      /// TW_MEMREF of char buffer.
      /// </summary>
      Str64 = 10,
      /// <summary>
      /// TW_MEMREF of char buffer.
      /// </summary>
      Str128 = 11,
      /// <summary>
      /// TW_MEMREF of char buffer.
      /// </summary>
      Str255 = 12,
      /// <summary>
      /// TW_MEMREF of char buffer.
      /// </summary>
      Str1024 = 13,
      /// <summary>
      /// TW_MEMREF of TW_UINT16 buffer.
      /// </summary>
      Uni512 = 14, 
   }
}
