using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies which component can read the buffer or has locked it when using a memory transfer mechanism.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652172-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainMemoryDataFlags
   {
      /// <summary>
      /// Reserved, must be zero.
      /// </summary>
      None = 0x0,
      /// <summary>
      /// The application. Either the application provides the buffer, or the application has locked it.
      /// </summary>
      Application = 0x0001,
      /// <summary>
      /// The Source Manager. Either the Source Manager provides the buffer, or the Source Manager has locked it.
      /// </summary>
      DataSourceManager = 0x0002,
      /// <summary>
      /// The Source. Either the Source provides the buffer, or the Source has locked it.
      /// </summary>
      DataSource = 0x0004,
      /// <summary>
      /// Pointer
      /// </summary>
      UserPointer = 0x0008,
      /// <summary>
      /// Any user data stored with the buffer.
      /// </summary>
      UserData = 0x0010,
   }
}
