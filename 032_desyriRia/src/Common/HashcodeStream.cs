/*
 * Computes a hash over the bytes passing through a wrapped stream in one direction. The factory
 * methods fix that direction: a reading instance hashes each chunk returned by BaseStream.Read,
 * and a writing instance hashes each chunk before forwarding it to BaseStream.Write. The hash is
 * finalized on the first read of Hash or on Close and then cached, so data passed through
 * afterwards is not reflected in the returned value. Close also clears the algorithm, and it
 * closes the wrapped stream only when OwnsStream is set.
 */
using System.IO;
using System.Security.Cryptography;

namespace de.syriRia.Common
{

  /// <summary>
  /// Stream kalkuliert den Hashcode der geschrieben oder gelesenen Daten
  /// </summary>
  public class HashcodeStream : Stream
  {
    private Stream mBaseStream;

    public Stream BaseStream
    {
      get { return mBaseStream; }
      protected set { mBaseStream = value; }
    }

    private HashAlgorithm mAlgorithm;

    private HashAlgorithm Algorithm
    {
      get { return mAlgorithm; }
      set { mAlgorithm = value; }
    }

    bool mOwnsStream;

    public bool OwnsStream
    {
      get { return mOwnsStream; }
      protected set { mOwnsStream = value; }
    }

    /// <summary>
    /// Holds either FileAccess.Read or FileAccess.Write, chosen by the factory method. It decides
    /// CanRead and CanWrite, and which of Read and Write passes data on while the other throws
    /// NotImplementedException.
    /// </summary>
    FileAccess mAccess;

    protected FileAccess Access
    {
      get { return mAccess; }
      set { mAccess = value; }
    }


    byte[] mHash;

    public byte[] Hash
    {
      get
      {
        if (mHash == null)
        {
          Complete();
        }
        return mHash;
      }
    }

    /// <summary>
    /// Ends the running hash with an empty final block and keeps the algorithm's result in mHash;
    /// the null check turns later calls into no-ops.
    /// </summary>
    private void Complete()
    {
      if (mHash == null)
      {
        Algorithm.TransformFinalBlock(new byte[0], 0, 0);
        this.mHash = Algorithm.Hash;
      }
    }


    public static HashcodeStream ReadingHashcodeStream(Stream baseStream, HashAlgorithm hash, bool ownsStream)
    {
      return new HashcodeStream(baseStream, hash, ownsStream, FileAccess.Read);
    }

    public static HashcodeStream WritingHashcodeStream(Stream baseStream, HashAlgorithm hash, bool ownsStream)
    {
      return new HashcodeStream(baseStream, hash, ownsStream, FileAccess.Write);
    }

    /// <summary>
    /// Rejects a null stream, a stream that cannot serve the chosen direction, and an algorithm
    /// that cannot transform multiple blocks, because the hash is fed chunk by chunk.
    /// </summary>
    protected HashcodeStream(Stream baseStream, HashAlgorithm hash, bool ownsStream, FileAccess access)
    {
      if (baseStream == null)
      {
        throw new System.ArgumentNullException("baseStream");
      }
      if (access == FileAccess.Read && !baseStream.CanRead)
      {
        throw new System.ArgumentException("Von dem Stream muß gelesen werden können.", "baseStream");
      }
      if (access == FileAccess.Write && !baseStream.CanWrite)
      {
        throw new System.ArgumentException("Auf den Stream muß geschrieben werden können.", "baseStream");
      }
      if (!hash.CanTransformMultipleBlocks)
      {
        throw new System.ArgumentException("Der Hashcode Algorithmus kann nicht blockweise verwendet werden.", "baseStream");
      }

      BaseStream = baseStream;
      Algorithm  = hash;
      OwnsStream = ownsStream;
      Access = access;
    }



    #region Stream Member

    public override bool CanRead
    {
      get { return Access == FileAccess.Read; }
    }

    public override bool CanSeek
    {
      get { return  false; }
    }

    public override bool CanWrite
    {
      get { return Access == FileAccess.Write; }
    }

    public override void Flush()
    {
      if (Access == FileAccess.Write)
        BaseStream.Flush();
    }

    public override long Length
    {
      get { return BaseStream.Length; }
    }

    public override long Position
    {
      get { return  BaseStream.Position; }
      set { throw new System.NotImplementedException(); }
    }

    public override int Read(
    byte[] buffer,
    int    offset,
    int    count
    )
    {
      if (Access == FileAccess.Read)
      {
        // Only the bytes actually read are hashed; at end of stream bytesRead is 0 and nothing is
        // added.
        int bytesRead = BaseStream.Read(buffer, offset, count);
        Algorithm.TransformBlock(buffer, offset, bytesRead, null, 0);
        return bytesRead;
      }

      throw new System.NotImplementedException();
    }

    public override long Seek(
    long         offset,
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
      if (Access == FileAccess.Write)
      {
        int len = Algorithm.TransformBlock(buffer, offset, count, null, 0);
        BaseStream.Write(buffer, offset, count);
        return;
      }

      throw new System.NotImplementedException();
    }

    /// <summary>
    /// The finally block releases the wrapped stream even when finalizing or clearing the hash
    /// throws.
    /// </summary>
    public override void Close()
    {
      try
      {
        Complete();
        Algorithm.Clear();
      }
      finally
      {
        if (OwnsStream && BaseStream != null)
          BaseStream.Close();
        BaseStream = null;
      }
    }


    #endregion
  }
}
