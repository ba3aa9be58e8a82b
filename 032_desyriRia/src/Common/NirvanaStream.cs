/*
 * Write-only stream that discards all data and only counts it: Write adds count to mPosition,
 * which Position returns, without touching the buffer. Reading, seeking, setting the length or
 * position, and querying Length all throw NotImplementedException, and Flush does nothing. Writing
 * to it therefore measures the size of an output without storing it.
 */
using System.IO;

namespace de.syriRia.Common
{
  public class NirvanaStream : Stream
  {
    private long mPosition;

    public override bool CanRead
    {
      get { return false; }
    }

    public override bool CanSeek
    {
      get { return false; }
    }

    public override bool CanWrite
    {
      get { return true; }
    }

    public override void Flush()
    {
    }

    public override long Length
    {
      get { throw new System.NotImplementedException(); }
    }

    public override long Position
    {
      get { return mPosition; }
      set { throw new System.NotImplementedException(); }
    }

    public override int Read(
      byte[] buffer,
      int    offset,
      int    count
      )
    {
      throw new System.NotImplementedException();
    }

    public override long Seek(
      long       offset,
      SeekOrigin origin
      )
    {
      throw new System.NotImplementedException();
    }

    public override void SetLength(
      long value
      )
    {
      throw new System.NotImplementedException();
    }

    public override void Write(
      byte[] buffer,
      int    offset,
      int    count
      )
    {
      mPosition += count;
    }
  }
}
