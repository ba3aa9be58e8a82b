using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   /// <summary>
   /// This class provides high performance COM callable wrappers for some of LEADTOOLS C# API directly.
   /// This class encodes and decodes scan lines or groups of scan lines.
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("RalteRex.RasRlecmprsor")]
   [Guid("01651206-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterRleCompressor : ObjectSafety, IRasterRleCompressor
   {
      /// <summary>
      /// The output buffers are exposed to COM as int, but the library takes ushort. Each call
      /// converts them through a temporary ushort array.
      /// </summary>
      private int[] _compressRowOutputBuffer;
      private int _compressRowOutputBufferCount;
      private byte[] _compressRowInputBuffer;
      private int _compressRowInputBufferCount;
      private int[] _expandRowOutputBuffer;
      private int _expandRowOutputBufferCount;
      private byte[] _expandRowInputBuffer;
      private int _expandRowInputBufferCount;

      /// <summary>
      /// The object's constructor.
      /// </summary>
      public RasterRleCompressor()
      {
      }

      #region IRasterRleCompressor

      /// <summary>
      /// Compresses a single row using RAS_CODEC_RLE format.
      /// </summary>
      /// <param name="bufferOffset">The column in the buffer that represents the first pixel in the image.</param>
      /// <param name="column">The column in the image where the encoding or decoding will starting at. Automatically incremented by 1.</param>
      /// <param name="width">The width of the row in pixels.</param>
      void IRasterRleCompressor.CompressRow(int bufferOffset, int column, int width)
      {
         try
         {
            // Converts the int buffer to ushort. Convert.ToUInt16 throws OverflowException for any
            // entry outside 0 to 65535, such as -1 or 70000, and the catch turns that into an
            // ArgumentException. A null buffer yields an empty array.
            ushort[] ctypeCompressRowOutputBuffer = new ushort[this._compressRowOutputBuffer==null ? 0 : this._compressRowOutputBuffer.Length];
            for (int i=0; i<(this._compressRowOutputBuffer==null ? 0 : this._compressRowOutputBuffer.Length); ++i)
               ctypeCompressRowOutputBuffer[i] = Convert.ToUInt16(this._compressRowOutputBuffer[i]);

            // The input array is passed as it stands, so CompressRowInputBufferCount must be set
            // and the buffer filled first.
            Leadtools.RasterRleCompressor.CompressRow(ctypeCompressRowOutputBuffer, this._compressRowInputBuffer, bufferOffset, column, width);
            // Copies the library results back into the int buffer so callers can read them through
            // CompressRowOutputBuffer. When that buffer is null, the length is 0 and nothing is
            // copied.
            for (int i = 0; i < ctypeCompressRowOutputBuffer.Length; ++i)
               this._compressRowOutputBuffer[i] = ctypeCompressRowOutputBuffer[i];
         }
         catch (Exception a)
         {
            // Callers see only ArgumentException with the original message, whatever type was
            // thrown.
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Compresses multiple rows using RAS_CODEC_RLE format.
      /// </summary>
      /// <param name="bufferOffset">The column in the buffer that represents the first pixel in the image.</param>
      /// <param name="width">The width of the row in pixels.</param>
      /// <param name="rows">The total number of rows to encode or decode.</param>
      void IRasterRleCompressor.CompressRows(int bufferOffset, int width, int rows)
      {
         try
         {
            ushort[] ctypeCompressRowOutputBuffer = new ushort[this._compressRowOutputBuffer == null ? 0 : this._compressRowOutputBuffer.Length];
            for (int i = 0; i < (this._compressRowOutputBuffer == null ? 0 : this._compressRowOutputBuffer.Length); ++i)
               ctypeCompressRowOutputBuffer[i] = Convert.ToUInt16(this._compressRowOutputBuffer[i]);

            // Uses the same conversion and copy-back as CompressRow, with the same 0 to 65535
            // limit per entry.
            Leadtools.RasterRleCompressor.CompressRows(ctypeCompressRowOutputBuffer, this._compressRowInputBuffer, bufferOffset, width, rows);
            for (int i = 0; i < ctypeCompressRowOutputBuffer.Length; ++i)
               this._compressRowOutputBuffer[i] = ctypeCompressRowOutputBuffer[i];
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Decompresses a single row using RAS_CODEC_RLE format.
      /// </summary>
      /// <param name="bufferOffset">The column in the buffer that represents the first pixel in the image.</param>
      /// <param name="column">The column in the image where the encoding or decoding will starting at. Automatically incremented by 1.</param>
      /// <param name="width">The width of the row in pixels.</param>
      void IRasterRleCompressor.ExpandRow(int bufferOffset, int column, int width)
      {
         try
         {
            // Uses the same int-to-ushort conversion as CompressRow. Any entry outside 0 to 65535
            // fails the call.
            ushort[] ctypeExpandRowOutputBuffer = new ushort[this._expandRowOutputBuffer == null ? 0 : this._expandRowOutputBuffer.Length];
            for (int i = 0; i < (this._expandRowOutputBuffer == null ? 0 : this._expandRowOutputBuffer.Length); ++i)
               ctypeExpandRowOutputBuffer[i] = Convert.ToUInt16(this._expandRowOutputBuffer[i]);

            Leadtools.RasterRleCompressor.ExpandRow(ctypeExpandRowOutputBuffer, this._expandRowInputBuffer, bufferOffset, column, width);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Decompresses multiple rows using RAS_CODEC_RLE format.
      /// </summary>
      /// <param name="bufferOffset">The column in the buffer that represents the first pixel in the image.</param>
      /// <param name="width">The width of the row in pixels.</param>
      /// <param name="rows">The total number of rows to encode or decode.</param>
      void IRasterRleCompressor.ExpandRows(int bufferOffset, int width, int rows)
      {
         try
         {
            ushort[] ctypeExpandRowOutputBuffer = new ushort[this._expandRowOutputBuffer == null ? 0 : this._expandRowOutputBuffer.Length];
            for (int i = 0; i < (this._expandRowOutputBuffer == null ? 0 : this._expandRowOutputBuffer.Length); ++i)
               ctypeExpandRowOutputBuffer[i] = Convert.ToUInt16(this._expandRowOutputBuffer[i]);

            Leadtools.RasterRleCompressor.ExpandRows(ctypeExpandRowOutputBuffer, this._expandRowInputBuffer, bufferOffset, width, rows);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Gets a byte buffer that holds the input data.
      /// </summary>
      IByteIndexProperty IRasterRleCompressor.CompressRowInputBuffer
      {
         get 
         {
            return new ByteIndexProperty(this._compressRowInputBuffer);
         }
      }

      /// <summary>
      /// Gets and sets the number of bytes in the <see cref="RasterRleCompressor.CompressRowInputBuffer">CompressRowInputBuffer</see>.
      /// </summary>
      int IRasterRleCompressor.CompressRowInputBufferCount
      {
         get 
         {
            return this._compressRowInputBufferCount;
         }
         set
         {
            this._compressRowInputBufferCount = value;
            // Allocates a new zero-filled input array, discarding earlier data. A negative value
            // throws OverflowException.
            this._compressRowInputBuffer = new byte[this._compressRowInputBufferCount];
         }
      }

      /// <summary>
      /// Gets a buffer where the processed data will be stored.
      /// </summary>
      IInt32IndexProperty IRasterRleCompressor.CompressRowOutputBuffer
      {
         get 
         {
            // Stays null until CompressRowOutputBufferCount has been set.
            if(this._compressRowOutputBuffer == null) return null;
            return new Int32IndexProperty(this._compressRowOutputBuffer);
         }
      }

      /// <summary>
      /// Gets and sets the number of items for the <see cref="RasterRleCompressor.CompressRowOutputBuffer">CompressRowOutputBuffer</see>.
      /// </summary>
      int IRasterRleCompressor.CompressRowOutputBufferCount
      {
         get
         {
            return this._compressRowOutputBufferCount;
         }
         set
         {
            this._compressRowOutputBufferCount = value;
            // The new array is all zeros, which always converts to ushort without error.
            this._compressRowOutputBuffer = new int[this._compressRowOutputBufferCount];
         }
      }

      /// <summary>
      /// Gets a byte buffer that holds the input data.
      /// </summary>
      IByteIndexProperty IRasterRleCompressor.ExpandRowInputBuffer
      {
         get 
         {
            // Stays null until ExpandRowInputBufferCount has been set.
            if (this._expandRowInputBuffer == null) return null;
            return new ByteIndexProperty(this._expandRowInputBuffer);
         }
      }

      /// <summary>
      /// Gets and sets the number of bytes in the <see cref="RasterRleCompressor.ExpandRowInputBuffer">ExpandRowInputBuffer</see>.
      /// </summary>
      int IRasterRleCompressor.ExpandRowInputBufferCount
      {
         get 
         {
            return this._expandRowInputBufferCount;
         }
         set 
         {
            this._expandRowInputBufferCount = value;
            this._expandRowInputBuffer = new byte[this._expandRowInputBufferCount];
         }
      }

      /// <summary>
      /// Gets a buffer where the processed data will be stored.
      /// </summary>
      IInt32IndexProperty IRasterRleCompressor.ExpandRowOutputBuffer
      {
         get 
         {
            if (this._expandRowOutputBuffer == null) return null;
            return new Int32IndexProperty(this._expandRowOutputBuffer);
         }
      }

      /// <summary>
      /// Gets and sets the number of items for the <see cref="RasterRleCompressor.ExpandRowOutputBuffer">ExpandRowOutputBuffer</see>.
      /// </summary>
      int IRasterRleCompressor.ExpandRowOutputBufferCount
      {
         get 
         {
            return this._expandRowOutputBufferCount;
         }
         set 
         {
            this._expandRowOutputBufferCount = value;
            // Allocates a new zero-filled array and discards any earlier contents.
            this._expandRowOutputBuffer = new int[this._expandRowOutputBufferCount];
         }
      }
      #endregion
   }
}
