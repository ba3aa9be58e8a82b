using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   /// <summary>
   /// This class provides high performance COM callable wrappers for some of LEADTOOLS C# API directly.
   /// This class provides high performance access to the LEADTOOLS Convert8() and Convert16() methods.
   /// </summary>
   [Guid("01651200-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasClrSpace")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterColorSpace : ObjectSafety, IRasterColorSpace
   {
      /// <summary>
      /// The input and output arrays are independent. Each is allocated only by its own Count
      /// setter and is null until then.
      /// </summary>
      private byte[] _inBuffer;
      private int _inBufferCount;
      private byte[] _outBuffer;
      private int _outBufferCount;


      /// <summary>
      /// The object's constructor.
      /// </summary>
      public RasterColorSpace()
      {
      }

      #region IRasterColorSpace

      /// <summary>
      /// This method converts one row of pixels from one 8 bit color format into another.
      /// The user has to set the passed color format parameter and buffer offsets to the correct
      /// value depending in which 8 bit color format they want to convert from.
      /// </summary>
      /// <param name="inBufferOffset">The offset of the first byte to convert in the source buffer.</param>
      /// <param name="outBufferOffset">The offset of the first byte in the destination buffer.</param>
      /// <param name="width">he number of pixels in the source buffer to convert.</param>
      /// <param name="inFormat">The 8 bit color format of the source data.</param>
      /// <param name="outFormat">The 8 bit color format of the destination data.</param>
      void IRasterColorSpace.Convert8(int inBufferOffset, int outBufferOffset, int width, RasterColorSpaceFormat8 inFormat, RasterColorSpaceFormat8 outFormat)
      {
         try
         {
            // Reads _inBuffer and writes _outBuffer as they currently are. Set InBufferCount and
            // OutBufferCount first, or null arrays reach the library. The format enums are cast by
            // numeric value, so both enumerations must keep matching values.
            Leadtools.RasterColorSpace.Convert8(this._inBuffer, inBufferOffset, this._outBuffer, outBufferOffset, width, (Leadtools.RasterColorSpaceFormat8)inFormat, (Leadtools.RasterColorSpaceFormat8)outFormat);
         }
         catch(Exception a)
         {
            // The library exception is replaced by an ArgumentException that keeps only its
            // message.
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// This method converts one row of pixels from one 16 bit color format into another.
      /// The user has to set the passed color format parameter and buffer offsets to the correct
      /// value depending in which 16 bit color format they want to convert from.
      /// </summary>
      /// <param name="inBufferOffset">The offset of the first byte to convert in the source buffer.</param>
      /// <param name="outBufferOffset">The offset of the first byte in the destination buffer.</param>
      /// <param name="width">he number of pixels in the source buffer to convert.</param>
      /// <param name="inFormat">The 16 bit color format of the source data.</param>
      /// <param name="outFormat">The 16 bit color format of the destination data.</param>
      void IRasterColorSpace.Convert16(int inBufferOffset, int outBufferOffset, int width, RasterColorSpaceFormat16 inFormat, RasterColorSpaceFormat16 outFormat)
      {
         try
         {
            // Follows the same buffer rules as Convert8. The offsets and width are passed
            // unchanged, so the library checks them against the buffer lengths.
            Leadtools.RasterColorSpace.Convert16(this._inBuffer, inBufferOffset, this._outBuffer, outBufferOffset, width, (Leadtools.RasterColorSpaceFormat16)inFormat, (Leadtools.RasterColorSpaceFormat16)outFormat);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Gets a byte buffer that holds the input data.
      /// </summary>
      IByteIndexProperty IRasterColorSpace.InBuffer
      {
         get 
         {
            // Stays null until InBufferCount has been set.
            if (this._inBuffer == null) return null;
            return new ByteIndexProperty(this._inBuffer);
         }
      }

      /// <summary>
      /// Gets or sets the number of input bytes in the <see cref="RasterColorSpace.InBuffer">InBuffer</see>.
      /// </summary>
      int IRasterColorSpace.InBufferCount
      {
         get
         {
            return this._inBufferCount;
         }
         set
         {
            this._inBufferCount = value;
            // Replaces the input array with a new zero-filled one of this length, discarding data
            // written earlier. Set the count before filling the buffer. A negative value throws
            // OverflowException.
            this._inBuffer = new byte[this._inBufferCount];
         }
      }

      /// <summary>
      /// Gets a byte buffer that where the processed data will be stored.
      /// </summary>
      IByteIndexProperty IRasterColorSpace.OutBuffer
      {
         get 
         {
            if (this._outBuffer == null) return null;
            return new ByteIndexProperty(this._outBuffer);
         }
      }

      /// <summary>
      /// Gets or sets the number of output bytes for the <see cref="RasterColorSpace.OutBuffer">OutBuffer</see>.
      /// </summary>
      int IRasterColorSpace.OutBufferCount
      {
         get
         {
            return this._outBufferCount;
         }
         set
         {
            this._outBufferCount = value;
            // Reallocating the output array between conversions discards the previous results.
            this._outBuffer = new byte[this._outBufferCount];
         }
      }
      #endregion
   }
}
