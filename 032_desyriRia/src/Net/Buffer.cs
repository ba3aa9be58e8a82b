/*
 * Collects received bytes in one memory stream and parses PDU framing from its front. The type is
 * read from byte 0, a big-endian size from bytes 2–5, and a header length from bytes 6–9 in the
 * platform's byte order. Each reading method seeks back to the end afterwards, so Append keeps
 * adding after existing data. RemoveHead drops a consumed prefix.
 */
using System;
using System.IO;

namespace de.syriRia.Net
{
  public class Buffer : IDisposable
  {
    #region Konstruktion / Destruktion

    public Buffer()
    {
    }

    public void Append(byte[] data, int count)
    {
      mData.Write(data, 0, count);
    }

    public void Dispose()
    {
      if (mData != null)
      {
        mData.Close();
        mData = null;
      }
    }

    #endregion

    #region public Funktionen

    public Int64 Length
    {
      get
      {
        return mData.Length;
      }
    }

    public Int64 GetPDULength(out Int64 headerLength)
    {
      headerLength = 0;
      Int64 size = 0;
      // Both out values stay 0 when fewer than four bytes are available.
      mData.Seek(2, SeekOrigin.Begin);
      
      Byte[] bytes = new Byte[4];

      if (mData.Read(bytes, 0, bytes.Length) == 4)
      {
        // Reversal turns big-endian bytes into BitConverter's order on little-endian hosts, e.g.
        // 00 00 01 00 gives 256.
        Array.Reverse(bytes);
        size = BitConverter.ToUInt32(bytes, 0);
      }

      if (mData.Read(bytes, 0, bytes.Length) == 4)
      {
        headerLength = BitConverter.ToUInt32(bytes, 0);
      }

      mData.Seek(0, SeekOrigin.End);

      return size;
    }

    public PDUTypeConstants GetPDUType()
    {
      mData.Seek(0, SeekOrigin.Begin);
      // On an empty buffer ReadByte returns -1, which the cast turns into 255.
      int result = mData.ReadByte();
      mData.Seek(0, SeekOrigin.End);

      return (PDUTypeConstants)(Byte)result;
    }

    public Byte[] ToArray(Int64 startIndex, int count)
    {
      if (startIndex < 0 || startIndex > mData.Length)
      {
        throw new ArgumentOutOfRangeException("startIndex");
      }
      if (count < 0 || count > mData.Length - startIndex)
      {
        throw new ArgumentOutOfRangeException("count");
      }

      mData.Seek(startIndex, SeekOrigin.Begin);

      Byte[] data = new byte[count];
      mData.Read(data, 0, count);

      mData.Seek(0, SeekOrigin.End);

      return data;
    }

    public void RemoveHead(Int64 count)
    {
      if (count < 0 || count > mData.Length)
      {
        throw new ArgumentOutOfRangeException("count");
      }

      // Example: length 10, count 4 moves six bytes to the front. Length becomes 6 and the
      // position ends at the end.
      Byte[] data = new byte[mData.Length - count];
      mData.Seek(count, SeekOrigin.Begin);
      mData.Read(data, 0, data.Length);
      mData.Seek(0, SeekOrigin.Begin);
      mData.Write(data, 0, data.Length);
      mData.SetLength(data.Length);
    }

    #endregion

    #region Membervariablen

    MemoryStream mData = new MemoryStream(65536);// 64 kb

    #endregion
  }
}
