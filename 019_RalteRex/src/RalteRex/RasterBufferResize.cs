using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   /// <summary>
   /// This class provides high performance COM callable wrappers for some of LEADTOOLS C# API directly.
   /// This class provides high performance access to the LEADTOOLS ResizeBuffer() method.
   /// </summary>
   [Guid("016511FF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasBufferResize")]   
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterBufferResize : ObjectSafety, IRasterBufferResize
   {
      /// <summary>
      /// Every interface member forwards to this library object.
      /// </summary>
      private Leadtools.RasterBufferResize _theObject;
      private byte[] _resizeBuffer;
      private int _resizeBufferCount;

      /// <summary>
      /// The object's constructor.
      /// </summary>
      public RasterBufferResize()
      {
         _theObject = new Leadtools.RasterBufferResize();
      }

      /// <summary>
      /// Wraps an existing library object. The cast throws InvalidCastException when the argument
      /// is any other type.
      /// </summary>
      internal RasterBufferResize(object theObject)
      {
         _theObject = (Leadtools.RasterBufferResize)theObject;
      }

      /// <summary>
      /// The equivalent LEADTOOLS object.
      /// This property is only accessible inside LEADTOOLS COM objects.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return this._theObject;
         }
         internal set
         {
            // Uses the same cast rule as the internal constructor. A null value passes the cast
            // and leaves the wrapper with no library object.
            this._theObject = (Leadtools.RasterBufferResize)value;
         }
      }

      #region IRasterBufferResize

      /// <summary>
      /// Returns the value of the internal variable of type Integer, 
      /// that holds how many time the Copy method have to be called to 
      /// fill the rectangular destination bitmap
      /// </summary>
      int IRasterBufferResize.CopyRepetitions
      {
         get 
         {
            return _theObject.CopyRepetitions;
         }
      }

      /// <summary>
      /// Returns the value of the internal variable of type Integer, 
      /// that holds the line width needed to fill the destination Buffer
      /// so the user knows how much memory he/she needs to allocate
      /// for the resizeBuffer.
      /// </summary>
      int IRasterBufferResize.LineWidth
      {
         get 
         {
            return _theObject.LineWidth;
         }
      }

      /// <summary>
      /// This method resize a line of image data by using a simplistic "Copy Method"
      /// </summary>
      /// <param name="bufferOffset">The offset in bytes from the start of the array for the first pixel in the image</param>
      /// <param name="row">The value passed into this will determine how many times the
      /// value for row on the resized Buffer that need to be updated</param>
      /// <param name="bitsPerPixel">This will determine how many bytes will move from the
      /// original buffer to the Resize Buffer.</param>
      void IRasterBufferResize.ResizeBuffer(int bufferOffset, int row, int bitsPerPixel)
      {
         try
         {
            // Passes the array allocated by the ResizedBufferCount setter. Until that count is
            // set, the library receives null.
            this._theObject.ResizeBuffer(_resizeBuffer, bufferOffset, row, bitsPerPixel);
         }
         catch (Exception a)
         {
            // Callers always get an ArgumentException carrying only the library's message,
            // whatever type was originally thrown.
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// This command start the resizing process
      /// </summary>
      /// <param name="oldWidth">The original width of the bitmap</param>
      /// <param name="oldHeight">The original height of the bitmap</param>
      /// <param name="newWidth">The final width of bitmap we want to resize to</param>
      /// <param name="newHeight">The final height of bitmap we want to resize to</param>
      void IRasterBufferResize.Start(int oldWidth, int oldHeight, int newWidth, int newHeight)
      {
         this._theObject.Start(oldWidth, oldHeight, newWidth, newHeight);
      }

      /// <summary>
      /// This method stop the resizing process
      /// </summary>
      void IRasterBufferResize.Stop()
      {
         this._theObject.Stop();
      }

      /// <summary>
      /// Returns the buffer where the resized data is stored.
      /// </summary>
      IByteIndexProperty IRasterBufferResize.ResizedBuffer
      {
         get 
         {
            // Stays null until ResizedBufferCount has been set.
            if (this._resizeBuffer == null) return null;
            return new ByteIndexProperty(this._resizeBuffer);
         }
      }

      /// <summary>
      /// Gets or sets the number of bytes in the <see cref="RasterBufferResize.ResizedBuffer">ResizedBuffer</see>.
      /// </summary>
      int IRasterBufferResize.ResizedBufferCount
      {
         get
         {
            return this._resizeBufferCount;
         }
         set
         {
            this._resizeBufferCount = value;
            // Each set allocates a fresh zero-filled array of the given length, so earlier
            // contents are lost. A negative count throws OverflowException.
            this._resizeBuffer = new byte[this._resizeBufferCount];
         }
      }
      #endregion
   }
}
