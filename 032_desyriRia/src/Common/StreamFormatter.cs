/*
 * Serializes a small set of value types as a one-byte TypeCodeEx tag followed by the value's
 * bytes, and reads them back. Numbers, DateTime.ToBinary values and Guids are written as
 * fixed-size blocks from BitConverter or ToByteArray; strings carry a two-byte length prefix
 * followed by UTF-16 text. Every write method accepts a null stream, in which case it writes
 * nothing but still returns the byte count, so the same call can size a record before writing it.
 * The read methods expect exactly the layout the write methods produce and turn a short read or an
 * undecodable value into ArchiveException.CorruptDictionary.
 */
using System;
using System.IO;
using System.Text;

namespace de.syriRia.Common
{
  /// <summary>
  /// Für die StreamFormatter kann nicht die FormatterServices genutzt werden, da diese
  /// für das byte schreiben ein BinaryWriter verwendet. Dieser erzwingt allerdings die
  /// Verwendung eines Unicode Streams.
  /// </summary>
  public static class StreamFormatter
  {
    #region Advanced Write

    /// <summary>
    /// Dispatches on the runtime type, writing the tag and then the value. Null reaches its own
    /// branch because every is test fails on it, and it costs one byte, the Empty tag. Any other
    /// type throws NotSupportedException before a byte is written. Example: an int yields the tag
    /// plus four value bytes, so the method returns 5.
    /// </summary>
    public static int WriteObject(Stream stream, object value)
    {
      // Starts at sizeof(byte), the one byte of the type code.
      // Callers that add up these results get exactly the bytes the stream receives.
      int bytesWritten = sizeof(byte);

      if (value is short)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.Int16);
        }
        bytesWritten += WriteValue(stream, (short)value);
      }
      else if (value is int)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.Int32);
        }
        bytesWritten += WriteValue(stream, (int)value);
      }
      else if (value is long)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.Int64);
        }
        bytesWritten += WriteValue(stream, (long)value);
      }
      else if (value is string)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.String);
        }
        bytesWritten += WriteValue(stream, (string)value);
      }
      else if (value is DateTime)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.DateTime);
        }
        bytesWritten += WriteValue(stream, (DateTime)value);
      }
      else if (value is Guid)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.Guid);
        }
        bytesWritten += WriteValue(stream, (Guid)value);
      }
      else if (value == null)
      {
        if (stream != null)
        {
          stream.WriteByte((byte)TypeCodeEx.Empty);
        }
      }
      else
      { throw new NotSupportedException(string.Format("Der Typ {0} kann nicht serialisiert werden", value.GetType().Name));
      }

      return bytesWritten;
    }

    public static int WriteValue(Stream stream, short value)
    {
      int bytesWritten = sizeof(short);

      if (stream != null)
      {
        // The bytes come from BitConverter in the machine's byte order, which matches what
        // ReadInt16 reconstructs with BitConverter.
        stream.Write(BitConverter.GetBytes(value), 0, bytesWritten);
      }

      return bytesWritten;
    }

    public static int WriteValue(Stream stream, int value)
    {
      int bytesWritten = sizeof(int);

      if (stream != null)
      {
        stream.Write(BitConverter.GetBytes(value), 0, bytesWritten);
      }

      return bytesWritten;
    }

    public static int WriteValue(Stream stream, long value)
    {
      int bytesWritten = sizeof(long);

      if (stream != null)
      {
        stream.Write(BitConverter.GetBytes(value), 0, bytesWritten);
      }

      return bytesWritten;
    }

    /// <summary>
    /// Zuerst muss die länge des Strings geschrieben werden
    /// </summary>
    public static int WriteValue(Stream stream, string value)
    {
      // The length counts bytes, not characters, because each UTF-16 code unit takes two bytes.
      // Example: "ab" gives len 4, so the stream receives the two-byte prefix 4 followed by four
      // text bytes; the method returns 6, or 7 via WriteObject.
      int len = value.Length * 2;
      int bytesWritten = len;

      if (stream != null)
      {
        stream.Write(BitConverter.GetBytes((short)len), 0, 2);
        stream.Write(Encoding.Unicode.GetBytes(value), 0, (short)len);
      }

      return 2 + bytesWritten;
    }

    public static int WriteValue(Stream stream, DateTime value)
    {
      int bytesWritten = sizeof(long);

      if (stream != null)
      {
        // ToBinary packs the ticks and the DateTimeKind into one long, which ReadDateTime restores
        // with FromBinary.
        stream.Write(BitConverter.GetBytes(value.ToBinary()), 0, bytesWritten);
      }

      return bytesWritten;
    }

    public static int WriteValue(Stream stream, Guid value)
    {
      // The byte array is built even without a stream, because its length, 16, is the returned
      // count.
      byte[] buffer = value.ToByteArray();

      if (stream != null)
      {
        stream.Write(buffer, 0, buffer.Length);
      }

      return buffer.Length;
    }

    /// <summary>
    /// Writes a raw slice with no tag or length prefix, so the reader must already know len and
    /// read it back with ReadBytes.
    /// </summary>
    public static int WriteValue(Stream stream, byte[] value, int offset, int len)
    {
      if (stream != null)
      {
        stream.Write(value, offset, len);
      }

      return len;
    }
    #endregion

    #region Advanced Read

    /// <summary>
    /// Reads one tag and dispatches to the matching reader; the Empty tag yields null. A tag
    /// outside the known set throws CorruptDictionary without an inner exception. A missing tag,
    /// where ReadByte returns -1, throws it with an EndOfStreamException.
    /// </summary>
    public static object ReadObject(Stream stream)
    {
      object value = null;
      int typeCode = stream.ReadByte();

      if (typeCode >= 0)
      {
        switch ((TypeCodeEx)typeCode)
        {
          case TypeCodeEx.Int16:
            value = ReadInt16(stream);
            break;
          case TypeCodeEx.Int32:
            value = ReadInt32(stream);
            break;
          case TypeCodeEx.Int64:
            value = ReadInt64(stream);
            break;
          case TypeCodeEx.String:
            value = ReadString(stream);
            break;
          case TypeCodeEx.DateTime:
            value = ReadDateTime(stream);
            break;
          case TypeCodeEx.Guid:
            value = ReadGuid(stream);
            break;
          case TypeCodeEx.Empty:
            value = null;
            break;
          default:
            throw ArchiveException.CorruptDictionary(null, null);
        }
      }
      else
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }

      return value;
    }

    public static short ReadInt16(Stream stream)
    {
      byte[] buffer = new byte[sizeof(short)];
      // A single Read call that returns fewer bytes than requested is reported as a corrupt
      // dictionary; the same check guards each fixed-size reader below.
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }

      return BitConverter.ToInt16(buffer, 0);
    }

    public static int ReadInt32(Stream stream)
    {
      byte[] buffer = new byte[sizeof(int)];
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }

      return BitConverter.ToInt32(buffer, 0);
    }

    public static long ReadInt64(Stream stream)
    {
      byte[] buffer = new byte[sizeof(long)];
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }

      return BitConverter.ToInt64(buffer, 0);
    }

    public static string ReadString(Stream stream)
    {
      string val = null;
      byte[] buffer = new byte[sizeof(short)];
      // Länge des Strings auslesen
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, null);
      }
      // The prefix is read as unsigned, so lengths from 0 to 65535 bytes are accepted; a zero
      // length yields an empty string.
      int len = BitConverter.ToUInt16(buffer, 0);
      // String auslesen
      buffer = new byte[len];
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }
      try
      {
        val = Encoding.Unicode.GetString(buffer, 0, len);
      }
      catch (DecoderFallbackException ex)
      {
        throw ArchiveException.CorruptDictionary(null, ex);
      }

      return val;
    }

    public static DateTime ReadDateTime(Stream stream)
    {
      DateTime val = new DateTime();
      byte[] buffer = new byte[sizeof(long)];
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }
      try
      {
        // FromBinary throws ArgumentException for values outside the DateTime range, and that is
        // rethrown as a corrupt dictionary.
        val = DateTime.FromBinary(BitConverter.ToInt64(buffer, 0));
      }
      catch (ArgumentException ex)
      {
        throw ArchiveException.CorruptDictionary(null, ex);
      }

      return val;
    }

    public static Guid ReadGuid(Stream stream)
    {
      Guid val = Guid.Empty;
      byte[] buffer = new byte[16];
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new System.IO.EndOfStreamException());
      }
      try
      {
        val = new Guid(buffer);
      }
      catch (ArgumentException ex)
      {
        throw ArchiveException.CorruptDictionary(null, ex);
      }

      return val;
    }

    public static byte[] ReadBytes(Stream stream, int len)
    {
      // Counterpart of the raw WriteValue overload. The caller supplies len, since no length is
      // stored in the stream.
      byte[] buffer = new byte[len];
      if (stream.Read(buffer, 0, buffer.Length) < buffer.Length)
      {
        throw ArchiveException.CorruptDictionary(null, new EndOfStreamException());
      }

      return buffer;
    }
    #endregion
  }
}
