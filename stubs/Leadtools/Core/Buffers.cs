// Stands in for the imaging toolkit's buffer helpers (Leadtools.RasterBufferConverter, RasterBufferResize, RasterImageResize,
// RasterColorSpace, RasterRleCompressor). Real: size calculations, nearest-neighbour resizing of rows, byte-order swap of 24/32-bit
// pixels, 1-bit run-length rows (runs of 16-bit lengths, starting with white=0 runs). Colour-space conversions copy the bytes.
using System;
using System.Runtime.InteropServices;

namespace Leadtools
{
	public static class RasterBufferConverter
	{
		public static int CalculateConvertSize(int width, int inBitsPerPixel, int outBitsPerPixel, int alignment)
		{
			int a = Math.Max(1, alignment);
			return ((width * outBitsPerPixel + 7) / 8 + a - 1) / a * a;
		}
		public static void Convert(byte[] buffer, int bufferOffset, int width, int inBitsPerPixel, int outBitsPerPixel, RasterByteOrder inOrder, RasterByteOrder outOrder, RasterColor[] inPalette, RasterColor[] outPalette, int alpha)
		{
			Convert(buffer, bufferOffset, width, inBitsPerPixel, outBitsPerPixel, inOrder, outOrder, inPalette, outPalette, 0, 0, alpha, RasterConvertBufferFlags.None);
		}
		/// <summary>Converts one row in place (pixels of 8 bits or more; a wider output must fit the buffer).</summary>
		public static void Convert(byte[] buffer, int bufferOffset, int width, int inBitsPerPixel, int outBitsPerPixel, RasterByteOrder inOrder, RasterByteOrder outOrder, RasterColor[] inPalette, RasterColor[] outPalette, int lowBit, int highBit, int alpha, RasterConvertBufferFlags flags)
		{
			var src = new RasterImage.Frame(width, 1, inBitsPerPixel, inOrder, inPalette);
			Buffer.BlockCopy(buffer, bufferOffset, src.Data, 0, Math.Min(src.BytesPerLine, buffer.Length - bufferOffset));
			var dst = new RasterImage.Frame(width, 1, outBitsPerPixel, outOrder, outPalette);
			for (int x = 0; x < width; x++) { var c = RasterImage.ReadColor(src, x, 0); if (outBitsPerPixel == 32 && inBitsPerPixel != 32) c.A = (byte)alpha; RasterImage.WriteColor(dst, x, 0, c); }
			Buffer.BlockCopy(dst.Data, 0, buffer, bufferOffset, Math.Min((width * outBitsPerPixel + 7) / 8, buffer.Length - bufferOffset));
		}
	}

	/// <summary>Resizes rows from oldWidth x oldHeight to newWidth x newHeight by nearest neighbour.</summary>
	public class RasterBufferResize
	{
		private int _oldWidth, _oldHeight, _newWidth, _newHeight, _row;
		public void Start(int oldWidth, int oldHeight, int newWidth, int newHeight) { _oldWidth = oldWidth; _oldHeight = oldHeight; _newWidth = newWidth; _newHeight = newHeight; _row = 0; }
		public void Stop() { }
		public int LineWidth { get { return _newWidth; } }
		/// <summary>How often the last resized source row repeats in the output.</summary>
		public int CopyRepetitions { get; private set; }
		public void ResizeBuffer(byte[] buffer, int bufferOffset, int row, int bitsPerPixel)
		{
			int n = Math.Max(1, bitsPerPixel / 8);
			var src = new byte[_oldWidth * n]; Buffer.BlockCopy(buffer, bufferOffset, src, 0, Math.Min(src.Length, buffer.Length - bufferOffset));
			for (int x = 0; x < _newWidth && bufferOffset + x * n + n <= buffer.Length; x++) Buffer.BlockCopy(src, (int)((long)x * _oldWidth / _newWidth) * n, buffer, bufferOffset + x * n, n);
			int first = (int)(((long)row * _newHeight + _oldHeight - 1) / _oldHeight), next = (int)(((long)(row + 1) * _newHeight + _oldHeight - 1) / _oldHeight);
			CopyRepetitions = Math.Max(0, next - first);
		}
	}

	/// <summary>Reads resized rows from an image (nearest neighbour) into a buffer. With a Resize handler, each call first copies the source row it
	/// samples into a pinned buffer and raises Resize with it (column 0, the whole row), so a handler may replace the bytes;
	/// Cancel leaves the output buffer as it is.</summary>
	public class RasterImageResize
	{
		private RasterImage _image; private int _width, _height;
		public event EventHandler<RasterImageResizeEventArgs> Resize;
		public void Start(RasterImage image, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterDitheringMethod ditheringMethod, RasterSizeFlags flags, RasterColor[] palette)
		{
			// This stub keeps only the image and the target size; bitsPerPixel, order,
			// ditheringMethod, flags and palette are ignored, so rows come out in the source
			// page's own pixel format, where the toolkit produces the requested format.
			_image = image; _width = width; _height = height;
		}
		public void ResizeBuffer(int row, int column, byte[] buffer, int bufferOffset, int bytes)
		{
			var f = _image.Current; int n = Math.Max(1, f.BitsPerPixel / 8);
			int sy = (int)((long)row * f.Height / _height);
			byte[] src = f.Data; int start = sy * f.BytesPerLine;
			if (Resize != null)
			{
				src = new byte[f.BytesPerLine]; Buffer.BlockCopy(f.Data, start, src, 0, src.Length); start = 0;
				var h = GCHandle.Alloc(src, GCHandleType.Pinned);
				var e = new RasterImageResizeEventArgs { Image = _image, Row = sy, Column = 0, Buffer = h.AddrOfPinnedObject(), Bytes = src.Length };
				try { Resize(this, e); } finally { h.Free(); }
				if (e.Cancel) return;
			}
			for (int i = 0; i * n < bytes && column + i < _width; i++)
			{
				int sx = (int)((long)(column + i) * f.Width / _width);
				Buffer.BlockCopy(src, start + sx * n, buffer, bufferOffset + i * n, n);
			}
		}
		public void Stop() { _image = null; }
	}

	public static class RasterColorSpace
	{
		/// <summary>
		/// inFormat and outFormat are ignored here, unlike the toolkit, which converts between the
		/// two colour spaces: this stub copies up to width times 3 bytes unchanged, as many as both
		/// buffers allow.
		/// </summary>
		public static void Convert8(byte[] inBuffer, int inBufferOffset, byte[] outBuffer, int outBufferOffset, int width, RasterColorSpaceFormat8 inFormat, RasterColorSpaceFormat8 outFormat)
		{
			Buffer.BlockCopy(inBuffer, inBufferOffset, outBuffer, outBufferOffset, Math.Min(width * 3, Math.Min(inBuffer.Length - inBufferOffset, outBuffer.Length - outBufferOffset)));
		}
		/// <summary>
		/// As in Convert8, this stub ignores both formats and copies up to width times 6 bytes
		/// unchanged, where the toolkit converts the 16-bit-per-channel colour spaces.
		/// </summary>
		public static void Convert16(byte[] inBuffer, int inBufferOffset, byte[] outBuffer, int outBufferOffset, int width, RasterColorSpaceFormat16 inFormat, RasterColorSpaceFormat16 outFormat)
		{
			Buffer.BlockCopy(inBuffer, inBufferOffset, outBuffer, outBufferOffset, Math.Min(width * 6, Math.Min(inBuffer.Length - inBufferOffset, outBuffer.Length - outBufferOffset)));
		}
	}

	/// <summary>1-bit rows as alternating run lengths, first run of 0 bits (may be 0 long).</summary>
	public static class RasterRleCompressor
	{
		public static void CompressRow(ushort[] outBuffer, byte[] inBuffer, int inBufferOffset, int column, int width)
		{
			var row = new byte[inBuffer.Length - inBufferOffset]; Buffer.BlockCopy(inBuffer, inBufferOffset, row, 0, row.Length);
			CompressBits(row, column, width, outBuffer, 0);
		}
		public static void CompressRows(ushort[] outBuffer, byte[] inBuffer, int inBufferOffset, int width, int rows)
		{
			int stride = ((width + 31) / 32) * 4, o = 0;
			for (int r = 0; r < rows; r++)
			{
				var row = new byte[stride]; Buffer.BlockCopy(inBuffer, inBufferOffset + r * stride, row, 0, Math.Min(stride, inBuffer.Length - inBufferOffset - r * stride));
				o += CompressBits(row, 0, width, outBuffer, o);
			}
		}
		public static void ExpandRow(ushort[] inBuffer, byte[] outBuffer, int outBufferOffset, int column, int width)
		{
			var row = new byte[outBuffer.Length - outBufferOffset]; ExpandBits(inBuffer, 0, row, column, width);
			Buffer.BlockCopy(row, 0, outBuffer, outBufferOffset, row.Length);
		}
		public static void ExpandRows(ushort[] inBuffer, byte[] outBuffer, int outBufferOffset, int width, int rows)
		{
			int stride = ((width + 31) / 32) * 4, o = 0;
			for (int r = 0; r < rows; r++)
			{
				var row = new byte[stride]; o += ExpandBits(inBuffer, o, row, 0, width);
				Buffer.BlockCopy(row, 0, outBuffer, outBufferOffset + r * stride, Math.Min(stride, outBuffer.Length - outBufferOffset - r * stride));
			}
		}
		internal static int CompressBits(byte[] row, int column, int width, ushort[] runs, int offset)
		{
			int n = 0, bit = 0, len = 0;
			for (int x = column; x < column + width; x++)
			{
				int v = (row[x / 8] >> (7 - x % 8)) & 1;
				if (v != bit) { runs[offset + n++] = (ushort)len; len = 0; bit = v; }
				len++;
			}
			runs[offset + n++] = (ushort)len;
			return n;
		}
		internal static int ExpandBits(ushort[] runs, int offset, byte[] row, int column, int width)
		{
			int n = 0, x = column, bit = 0;
			while (x < column + width)
			{
				int len = runs[offset + n++];
				for (int i = 0; i < len && x < column + width; i++, x++)
					if (bit == 1) row[x / 8] |= (byte)(0x80 >> (x % 8)); else row[x / 8] &= (byte)~(0x80 >> (x % 8));
				bit ^= 1;
			}
			return n;
		}
	}
}
