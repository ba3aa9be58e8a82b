/*
 * Compresses byte arrays into a raw Deflate stream and unpacks them into a buffer of known size.
 * Both directions work in 64 KiB slices and raise ProcessEvent after each slice with the bytes
 * done and the bytes left. The compressed output carries no length, so the caller must keep the
 * original size and pass it to Decompress.
 */
using System;
using System.IO;

namespace de.syriRia.Common.Compression
{
    public enum WorkingMode
    {
        Compress,
        Decompress
    }

    /// <summary>
    /// Fortschritt einer Kompression: bearbeitete und verbleibende Bytes.
    /// </summary>
    public delegate void ProcessEventHandler(object sender, string filename, int bytesDone, int bytesLeft, WorkingMode mode);

    /// <summary>
    /// Komprimiert Datenblöcke (Deflate) und meldet den Fortschritt über ProcessEvent.
    /// </summary>
    public class Crusher
    {
        private const int BlockSize = 65536;

        public event ProcessEventHandler ProcessEvent;

        private void OnProcess(int done, int left, WorkingMode mode)
        {
            if (ProcessEvent != null)
            {
                // The filename argument is always null here.
                ProcessEvent(this, null, done, left, mode);
            }
        }

        public byte[] Compress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                // leaveOpen keeps output usable once deflate is disposed; disposing deflate
                // flushes the final block, so ToArray must come after this using block.
                using (System.IO.Compression.DeflateStream deflate = new System.IO.Compression.DeflateStream(output, System.IO.Compression.CompressionMode.Compress, true))
                {
                    for (int done = 0; done < data.Length; done += BlockSize)
                    {
                        // For 150000 bytes the slices are 65536, 65536 and 18928, and the events
                        // report 65536/84464, 131072/18928 and 150000/0. Empty input writes
                        // nothing and raises no event.
                        int count = System.Math.Min(BlockSize, data.Length - done);
                        deflate.Write(data, done, count);
                        OnProcess(done + count, data.Length - done - count, WorkingMode.Compress);
                    }
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Entpackt einen Block; originalSize ist die Größe der entpackten Daten.
        /// </summary>
        public byte[] Decompress(byte[] data, uint originalSize)
        {
            // With originalSize 0 the loop never runs and an empty array comes back without an
            // event.
            byte[] result = new byte[originalSize];
            using (System.IO.Compression.DeflateStream inflate = new System.IO.Compression.DeflateStream(new MemoryStream(data), System.IO.Compression.CompressionMode.Decompress))
            {
                int done = 0;
                while (done < result.Length)
                {
                    int read = inflate.Read(result, done, System.Math.Min(BlockSize, result.Length - done));
                    // A read of zero means the data ended before originalSize bytes were unpacked.
                    // Throwing here stops a partly filled buffer from being returned.
                    if (read <= 0)
                    {
                        throw new InvalidDataException("compressed block ends early");
                    }
                    done += read;
                    OnProcess(done, result.Length - done, WorkingMode.Decompress);
                }
            }
            return result;
        }
    }
}
