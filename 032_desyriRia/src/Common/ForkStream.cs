/*
 * Duplicates every write onto two target streams so that one producer feeds both at once. Write
 * passes the same buffer slice to LeftStream and then to RightStream, and adds count to a running
 * total. Length and Position report that total, since the fork itself can neither read nor seek.
 * Flush and Close are forwarded to both targets.
 */
using System.IO;

namespace de.syriRia.Common
{

  /// <summary>
  /// Stream kopiert geschriebene daten auf einen zweiten Stream
  /// </summary>
  public class ForkStream : Stream
  {
    /// <summary>
    /// Running count of bytes written through the fork. It starts at zero and is never reset, so it
    /// equals the sum of all count arguments passed to Write.
    /// </summary>
    private long mPosition;
    private Stream mLeftStream;

    public Stream LeftStream
    {
      get { return mLeftStream; }
      private set { mLeftStream = value; }
    }

    private Stream mRightStream;

    public Stream RightStream
    {
      get { return mRightStream; }
      private set { mRightStream = value; }
    }

    public ForkStream(Stream leftStream, Stream rightStream)
    {
      mPosition = 0;
      this.LeftStream = leftStream;
      this.RightStream = rightStream;
    }


    #region Stream Member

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
      get
      { return true; }
    }

    public override void Flush()
    {
      LeftStream.Flush();
      RightStream.Flush();
    }

    public override long Length
    {
      get { return mPosition; }
    }

    public override long Position
    {
      get { return mPosition; }
      set {  throw new System.Exception("The method or operation is not implemented."); }
    }

    public override int Read(
    byte[] buffer,
    int    offset,
    int    count
    )
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public override long Seek(
    long         offset,
    SeekOrigin origin
    )
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public override void SetLength(
    long value
    )
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public override void Write(
    byte[] buffer,
    int    offset,
    int    count
    )
    {
      // Order matters here. If LeftStream.Write throws, RightStream receives nothing and the count
      // does not advance; if RightStream.Write throws, the left target already holds the bytes.
      LeftStream.Write(buffer, offset, count);
      RightStream.Write(buffer, offset, count);
      mPosition += count;
    }

    /// <summary>
    /// Each target is closed and its reference cleared, so a second Close skips both.
    /// </summary>
    public override void Close()
    {
      if (LeftStream  != null)
      {
        LeftStream.Close();
        LeftStream = null;
      }
      if (RightStream != null)
      {
        RightStream.Close();
        RightStream = null;
      }
    }


    #endregion
  }
}
