using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Represents the mode the TWAIN device should use to transfer an image.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652167-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainTransferMode
   {
      /// <summary>
      /// The Source writes the document to a file, and then sends the Application the filespec of the file.Although this mode transfers the entire image, it is ususally slower than both the Buffer or Native mode.
      /// </summary>
      File = 0x0001,
      /// <summary>
      /// The Source writes as much of the document as possible into a memory buffer. The Application then removes the data from the memory buffer. In some cases the buffer is not large enough to hold the entire document, so the Application must call the source repeatedly to obtain the entire image. The caller of Buffer must strip out any rows added by the source to honor amillion bytes limitation.
      /// </summary>
      Buffer = 0x0002,
      /// <summary>
      /// Obsolete. Use Buffered mode instead.
      /// </summary>
      Native = 0x0004,
   }
}
