/*
 * Encodes and decodes little-endian integers, dates, times, GUIDs and length-prefixed strings,
 * reading from or writing to either a byte array or a Stream. Each byte-array reader takes a ref
 * offset and moves it past what it consumed. Each byte-array writer returns the offset just past
 * what it wrote, so successive calls can walk a record field by field. Stream readers fill a small
 * array through ReadFully and pass it to the matching array reader at offset 0. Stream writers
 * fill an array through the matching array writer and write it out, so both paths share one byte
 * layout. Each WriteX has a ReadX that decodes the same layout.
 */
using System;
using System.Text;
using System.IO;
using de.syriRia.Common.Resources;

namespace de.syriRia.Common.IO
{
    public static class Binary
    {
        /// <summary>
        /// Date layout: two bytes of year (low byte first), then one byte each for month and day.
        /// </summary>
        private const int DateLength = 4;
        /// <summary>
        /// Time layout: one byte each for hours, minutes and seconds; days and fractions of a
        /// second are not stored.
        /// </summary>
        private const int TimeLength = 3;
        /// <summary>
        /// Byte count of Guid.ToByteArray, which new Guid(byte[]) turns back into the same value.
        /// </summary>
        private const int GuidLength = 16;

        /// <summary>
        /// Reads from the start of the array; the advanced offset is discarded.
        /// </summary>
        public static DateTime ReadDate(Byte[] bytes)
        {
            int offset = 0;
            return Binary.ReadDate(bytes, ref offset);
        }

        /// <summary>
        /// Decodes the 4-byte date layout starting at offset. The year is the first byte plus the
        /// second byte shifted left by 8. Month and day must form a valid date, or the DateTime
        /// constructor throws ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime ReadDate(Byte[] bytes, ref int offset)
        {
            int start = offset;
            if (bytes.Length < (offset + DateLength - 1))
            {
                throw new ArgumentException();
            }

            // The offset is advanced before decoding, so if the DateTime constructor throws on a
            // bad month or day, the caller's offset already points past the field.
            offset = offset + DateLength;

            int year = bytes[start] | (bytes[start + 1] << 8);
            int month = bytes[start + 2];
            int day = bytes[start + 3];

            return new DateTime(year, month, day);
        }

        public static DateTime ReadDate(System.IO.Stream stream)
        {
            byte[] bytes = new byte[DateLength];
            // Short reads are continued until all bytes arrive; end of stream throws an
            // EndOfStreamException.
            Binary.ReadFully(stream, bytes, DateLength);

            return Binary.ReadDate(bytes);
        }

        public static TimeSpan ReadTime(Byte[] bytes)
        {
            int offset = 0;
            return Binary.ReadTime(bytes, ref offset);
        }

        /// <summary>
        /// Decodes three single bytes as hours, minutes and seconds. The TimeSpan constructor folds
        /// values above 23 or 59 into larger units; for example, minutes 90 gives 1:30:00.
        /// </summary>
        public static TimeSpan ReadTime(Byte[] bytes, ref int offset)
        {
            int start = offset;
            if (bytes.Length < (offset + TimeLength - 1))
            {
                throw new ArgumentException();
            }

            offset = offset + TimeLength;

            int hours = bytes[start];
            int minutes = bytes[start + 1];
            int seconds = bytes[start + 2];

            return new TimeSpan(hours, minutes, seconds);
        }

        public static TimeSpan ReadTime(System.IO.Stream stream)
        {
            byte[] bytes = new byte[TimeLength];
            Binary.ReadFully(stream, bytes, TimeLength);

            return Binary.ReadTime(bytes);
        }

        public static Guid ReadGuid(Byte[] bytes)
        {
            int offset = 0;
            return Binary.ReadGuid(bytes, ref offset);
        }

        /// <summary>
        /// Copies the 16 bytes through ReadBytes, which also advances offset, and builds the Guid
        /// from that copy.
        /// </summary>
        public static Guid ReadGuid(Byte[] bytes, ref int offset)
        {
            int start = offset;
            if (bytes.Length < (offset + GuidLength - 1))
            {
                throw new ArgumentException();
            }

            Byte[] buffer = Binary.ReadBytes(bytes, ref offset, GuidLength);

            return new Guid(buffer);
        }

        public static Guid ReadGuid(System.IO.Stream stream)
        {
            byte[] bytes = new byte[GuidLength];
            Binary.ReadFully(stream, bytes, GuidLength);

            return Binary.ReadGuid(bytes);
        }

        public static short ReadInt16(Byte[] bytes)
        {
            int offset = 0;
            return Binary.ReadInt16(bytes, ref offset);
        }

        /// <summary>
        /// Two bytes, low byte first. Bytes 34 12 give 0x1234 = 4660; bytes FE FF give 0xFFFE,
        /// which the cast to short turns into -2.
        /// </summary>
        public static short ReadInt16(Byte[] bytes, ref int offset)
        {
            int start = offset;
            if (bytes.Length < (offset + 2 - 1))
            {
                throw new ArgumentException();
            }

            offset = offset + 2;

            return (short)(bytes[start] | (bytes[start + 1] << 8));
        }

        public static short ReadInt16(System.IO.Stream stream)
        {
            byte[] bytes = new byte[2];
            Binary.ReadFully(stream, bytes, 2);

            return Binary.ReadInt16(bytes);
        }

 

        public static int ReadInt32(Byte[] bytes)
        {
            int offset = 0;
            return Binary.ReadInt32(bytes, ref offset);
        }

        /// <summary>
        /// Four bytes, low byte first. Shifting the last byte left by 24 puts it in the sign bit of
        /// int, so bytes 00 00 00 80 give int.MinValue with no extra cast.
        /// </summary>
        public static int ReadInt32(Byte[] bytes, ref int offset)
        {
            int start = offset;
            if (bytes.Length < (offset + 4 - 1))
            {
                throw new ArgumentException();
            }

            offset = offset + 4;

            return bytes[start] | (bytes[start + 1] << 8) | (bytes[start + 2] << 16) | (bytes[start + 3] << 24);
        }

        public static int ReadInt32(System.IO.Stream stream)
        {
            byte[] bytes = new byte[4];
            Binary.ReadFully(stream, bytes, 4);

            return Binary.ReadInt32(bytes);
        }

        public static long ReadInt64(Byte[] bytes)
        {
            int offset = 0;
            return Binary.ReadInt64(bytes, ref offset);
        }

        /// <summary>
        /// Decodes two 32-bit halves, low half first, as WriteInt64 lays them out, and joins them.
        /// </summary>
        public static long ReadInt64(Byte[] bytes, ref int offset)
        {
            int start = offset;
            if (bytes.Length < (offset + 8 - 1))
            {
                throw new ArgumentException();
            }

            offset = offset + 8;

#pragma warning disable 675
            uint lo = (uint)(bytes[start] | (bytes[start + 1] << 8) | (bytes[start + 2] << 16) | (bytes[start + 3] << 24));
            uint hi = (uint)(bytes[start + 4] | (bytes[start + 5] << 8) | (bytes[start + 6] << 16) | (bytes[start + 7] << 24));
#pragma warning restore 675
            // hi moves into the top 32 bits; hi 0xFFFFFFFF with lo 0xFFFFFFFE gives -2.
            return (((long)hi) << 32) | lo;
        }

        public static long ReadInt64(System.IO.Stream stream)
        {
            byte[] bytes = new byte[8];
            Binary.ReadFully(stream, bytes, 8);

            return Binary.ReadInt64(bytes);
        }

        public static string ReadString(Stream stream, Encoding enc)
        {
            int bytesRead = 0;
            return Binary.ReadString(stream, enc, ref bytesRead);
        }

        /// <summary>
        /// Reads the 2-byte length prefix that WriteString writes. A negative length, such as the
        /// -1 written for null, returns null; a length of 0 returns an empty string. bytesRead
        /// grows by 2 for the prefix plus the payload length, so callers can keep a running total
        /// across several reads.
        /// </summary>
        public static string ReadString(Stream stream, Encoding enc, ref int bytesRead)
        {
            int strLen = Binary.ReadInt16(stream);
            bytesRead += 2;
            if (strLen >= 0)
            {
                byte[] buffer = new byte[strLen];
                Binary.ReadFully(stream, buffer, strLen);
                bytesRead += strLen;
                return enc.GetString(buffer, 0, strLen);
            }
            return null;
        }

        /// <summary>
        /// Array form of the stream reader. offset ends past the prefix and the payload, or just
        /// past the prefix when the value is null. The length counts encoded bytes, not characters.
        /// </summary>
        public static string ReadString(Byte[] buffer, Encoding enc, ref int offset)
        {
            int start = offset;
            int strLen = Binary.ReadInt16(buffer, ref offset);
            if (strLen >= 0)
            {
                string str = enc.GetString(buffer, offset, strLen);
                offset = offset + strLen;
                return str;
            }
            return null;
        }

        public static byte ReadByte(Stream stream)
        {
            return (byte)stream.ReadByte();
        }

        public static byte ReadByte(byte[] buffer, ref int offset)
        {
            int start = offset;
            if (buffer.Length < (offset ))
            {
                throw new ArgumentException();
            }

            offset = offset + 1;

            return buffer[start];
        }

        /// <summary>
        /// Returns a new array of exactly length bytes, blocking in ReadFully until all of them
        /// have been read.
        /// </summary>
        public static byte[] ReadBytes(Stream stream, int length)
        {
            byte[] buffer = new byte[length];
            Binary.ReadFully(stream, buffer, length);
            return buffer;
        }

        /// <summary>
        /// Fills buffer from index 0 up to count, which must not exceed buffer.Length. Each Read
        /// asks only for the bytes still missing and places them after those already received; for
        /// example, with count 8, reads of 3 and then 5 bytes end the loop.
        /// </summary>
        private static void ReadFully(Stream stream, byte[] buffer, int count)
        {
            int total = 0;
            while (total < count)
            {
                int n = stream.Read(buffer, total, count - total);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                total += n;
            }
        }

        /// <summary>
        /// Copies length bytes starting at offset into a new array and advances offset by length,
        /// so the result shares no storage with buffer.
        /// </summary>
        public static byte[] ReadBytes(Byte[] buffer, ref int offset, int length)
        {
            int start = offset;
            if (buffer.Length < (offset + length - 1))
            {
                throw new ArgumentException();
            }

            Byte[] bytes = new Byte[length];
            Buffer.BlockCopy(buffer, offset, bytes, 0, length);
            offset = offset + length;

            return bytes;
        }

        /// <summary>
        /// Encodes into a temporary 4-byte array through the array overload and writes it. Returns
        /// the byte count written, not an offset.
        /// </summary>
        public static int WriteDate(Stream stream, DateTime date)
        {
            byte[] buffer = new byte[DateLength];
            WriteDate(buffer, date, 0);
            stream.Write(buffer, 0, DateLength);
            return DateLength;
        }

        /// <summary>
        /// Returns offset + 4 for chaining. The year is split into its low and high bytes; month
        /// and day take one byte each.
        /// </summary>
        public static int WriteDate(byte[] buffer, DateTime date, int offset)
        {
            if (buffer.Length < offset + DateLength)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }

            buffer[offset + 0] = (byte)date.Year;
            buffer[offset + 1] = (byte)(date.Year >> 8);
            buffer[offset + 2] = (byte)date.Month;
            buffer[offset + 3] = (byte)date.Day;

            return offset + DateLength;
        }

        /// <summary>
        /// Stores only the time of day of the DateTime; the date part and milliseconds are dropped.
        /// Only the first 3 bytes of the temporary array are written.
        /// </summary>
        public static int WriteTime(Stream stream, DateTime time)
        {
            byte[] buffer = new byte[DateLength];
            WriteTime(buffer, time, 0);
            stream.Write(buffer, 0, TimeLength);
            return TimeLength;
        }

        public static int WriteTime(byte[] buffer, DateTime time, int offset)
        {
            if (buffer.Length < offset + TimeLength)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }

            buffer[offset + 0] = (byte)time.Hour;
            buffer[offset + 1] = (byte)time.Minute;
            buffer[offset + 2] = (byte)time.Second;

            return offset + TimeLength;
        }

        /// <summary>
        /// Only the Hours, Minutes and Seconds components are written, so a span of 1 day and 2
        /// hours is stored as 2 hours.
        /// </summary>
        public static int WriteTime(Stream stream, TimeSpan time)
        {
            byte[] buffer = new byte[DateLength];
            WriteTime(buffer, time, 0);
            stream.Write(buffer, 0, TimeLength);
            return TimeLength;
        }

        public static int WriteTime(byte[] buffer, TimeSpan time, int offset)
        {
            if (buffer.Length < offset + TimeLength)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }

            buffer[offset + 0] = (byte)time.Hours;
            buffer[offset + 1] = (byte)time.Minutes;
            buffer[offset + 2] = (byte)time.Seconds;

            return offset + TimeLength;
        }

        /// <summary>
        /// Writes the 16 bytes of Guid.ToByteArray and returns that count; ReadGuid decodes the
        /// same bytes.
        /// </summary>
        public static int WriteGuid(Stream stream, Guid value)
        {
            byte[] buffer = value.ToByteArray();
            stream.Write(buffer, 0, buffer.Length);
            return buffer.Length;
        }

        /// <summary>
        /// Space is checked before any byte is copied, so a failure leaves buffer untouched.
        /// Returns the offset after the GUID.
        /// </summary>
        public static int WriteGuid(byte[] buffer, Guid value, int offset)
        {
            byte[] bytes = value.ToByteArray();
            if (buffer.Length < offset + bytes.Length)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }
            return Binary.WriteBytes(buffer, bytes, offset);
        }

        /// <summary>
        /// Byte count that WriteString produces: the 2-byte prefix plus the encoded payload, or the
        /// prefix alone for null. For example, "abc" in UTF-8 needs 5 bytes.
        /// </summary>
        public static int Sizeof(string value, Encoding enc)
        {
            if (value != null)
            {
                return 2 + enc.GetByteCount(value);
            }
            return 2;
        }

        /// <summary>
        /// Writes a signed 16-bit length prefix and then the encoded bytes. Null is marked by the
        /// prefix -1 with no payload. Returns the number of bytes written.
        /// </summary>
        public static int WriteString(Stream stream, string value, Encoding enc)
        {
            if (value != null)
            {
                byte[] bytes = enc.GetBytes(value);
                // Lengths above 32767 do not fit the 2-byte prefix and are rejected.
                if (bytes.Length > short.MaxValue)
                {
                    throw new ArgumentException();
                }
                Binary.WriteInt16(stream, (short)bytes.Length);
                stream.Write(bytes, 0, bytes.Length); 
                return 2 + bytes.Length;
            }

            Binary.WriteInt16(stream, -1);
            return 2;
        }

        /// <summary>
        /// Both paths check the full size needed before writing anything, so a failure leaves the
        /// buffer unchanged. Returns the offset after the payload.
        /// </summary>
        public static int WriteString(byte[] buffer, string value, Encoding enc, int offset)
        {
            if (value == null)
            {
                if (buffer.Length < (offset + 2))
                {
                    throw new ArgumentException(strings.strBinaryEndOfBuffer);
                }
                return Binary.WriteInt16(buffer, -1, offset);
            }
            
            Byte[] bytes = enc.GetBytes(value);
            if (bytes.Length > short.MaxValue)
            {
                throw new ArgumentException();
            }
            if (buffer.Length < (offset + 2 + bytes.Length))
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }
            // WriteInt16 returns the offset just past the prefix, which is where the payload is
            // copied.
            offset = Binary.WriteInt16(buffer, (short)bytes.Length, offset);
            Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);

            return offset + bytes.Length;
        }

        

        public static void WriteInt16(Stream stream, short value)
        {
            byte[] buffer = new byte[2];
            Binary.WriteInt16(buffer, value, 0);
            stream.Write(buffer, 0, 2);
        }

        /// <summary>
        /// Low byte first; each cast to byte keeps only the low 8 bits, so -2 is stored as FE FF.
        /// Returns offset + 2.
        /// </summary>
        public static int WriteInt16(byte[] buffer, short value, int offset)
        {
            if ((offset + 2) > buffer.Length)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }

            buffer[offset + 0] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);

            return offset + 2;
        }

       

        public static void WriteInt32(Stream stream, int value)
        {
            byte[] buffer = new byte[4];
            Binary.WriteInt32(buffer, value, 0);
            stream.Write(buffer, 0, 4);
        }

        /// <summary>
        /// Same little-endian order that ReadInt32 decodes; returns offset + 4.
        /// </summary>
        public static int WriteInt32(byte[] buffer, int value, int offset)
        {
            if ((offset + 4) > buffer.Length)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }

            buffer[offset + 0] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
            buffer[offset + 2] = (byte)(value >> 16);
            buffer[offset + 3] = (byte)(value >> 24);

            return offset + 4;
        }

        public static void WriteInt64(Stream stream, long value)
        {
            byte[] buffer = new byte[8];
            Binary.WriteInt64(buffer, value, 0);
            stream.Write(buffer, 0, 8);
        }

        /// <summary>
        /// Eight bytes, least significant first, matching ReadInt64; returns offset + 8.
        /// </summary>
        public static int WriteInt64(byte[] buffer, long value, int offset)
        {
            if ((offset + 8) > buffer.Length)
            {
                throw new ArgumentException(strings.strBinaryEndOfBuffer);
            }

            buffer[offset + 0] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
            buffer[offset + 2] = (byte)(value >> 16);
            buffer[offset + 3] = (byte)(value >> 24);
            buffer[offset + 4] = (byte)(value >> 32);
            buffer[offset + 5] = (byte)(value >> 40);
            buffer[offset + 6] = (byte)(value >> 48);
            buffer[offset + 7] = (byte)(value >> 56);

            return offset + 8;
        }

        public static void WriteByte(Stream stream, byte value)
        {
            stream.WriteByte(value);
        }

        public static void WriteBytes(Stream stream, Byte[] value)
        {
            stream.Write(value, 0, value.Length);
        }

        /// <summary>
        /// Copies bytes into buffer at offset and returns the offset after them. WriteGuid checks
        /// the space before calling this.
        /// </summary>
        public static int WriteBytes(Byte[] buffer, Byte[] bytes, int offset)
        {
            Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);

            return offset + bytes.Length;
        }
    }
}
