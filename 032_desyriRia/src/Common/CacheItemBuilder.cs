/*
 * Base for builders that write one item into the shared image data cache. The constructor reserves
 * Size bytes there and remembers the start. Write appends bytes in sequence, beginning 4 bytes
 * past the start and advancing the offset after each call, so derived classes must write their
 * data in order.
 */
using System.Diagnostics;
using Leadtools;
using System.Drawing;
using Leadtools.Codecs;
using de.syriRia.Common;
using de.syriRia.Common.Cache;

namespace de.syriRia.Common {
    public abstract class CacheItemBuilder {

        /// <summary>
        /// Gibt an in wie vielen Grad das Image gedreht ist.
        /// </summary>
        public RotateFlipType Rotate { get; set; }

        public int Size { get; private set; }
        protected internal long StartOffset { get; private set; }
        private long Offset { get; set; }

        protected CacheItemBuilder(int size) {
            this.Size = size;
            this.StartOffset = MDCache.ImageDataCache.ReserveBytes(size);
            this.Offset = this.StartOffset + 4;

            Trace.WriteLine(string.Format("CACHE: CREATE POSITION={0}, SIZE={1}", StartOffset, size));
        }

        protected void Write(byte[] buffer, int offset, int count) {
            Trace.WriteLine(string.Format("CACHE: WRITE POSITION={0}, BYTES={1}", this.Offset, count));

            MDCache.ImageDataCache.WriteBytes(this.Offset, buffer, offset, count);
            this.Offset += count;
        }
    }
}
