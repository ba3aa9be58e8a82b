/*
 * Wraps a Leadtools raster color converter for COM. The COM side cannot pass managed arrays, so
 * the wrapper owns one source buffer and one destination buffer. Clients size these with the Count
 * properties and reach them through index properties. Every conversion method passes these buffers
 * along with the caller's offsets and sizes. ConvertDirect and ConvertDirectToImage call static
 * library methods that take both formats on each call. Convert and ConvertToImage take no formats
 * and use the wrapped converter configured by Start.
 */
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510AC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.RasClrCnv")]
	public class RasterColorConverter : RalteRex.ObjectSafety, IRasterColorConverter
	{
		#region Private properties and variables

		Leadtools.ColorConversion.RasterColorConverter _theObject = null;
		/// <summary>
		/// Null until SourceBufferCount is set, and passed to the library as is by every conversion
		/// call.
		/// </summary>
		byte[] _srcBuffer = null;
		/// <summary>
		/// Null until DestinationBufferCount is set; only ConvertDirect and Convert write into it.
		/// </summary>
		byte[] _destBuffer = null;

		#endregion

		#region Public constructors
		
		public RasterColorConverter()
		{
			_theObject = new Leadtools.ColorConversion.RasterColorConverter();
		}

		#endregion

		#region Internal constructors

		internal RasterColorConverter(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.RasterColorConverter)theObject;
		}

		#endregion

		#region Public properties

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.RasterColorConverter)value;
			}
		}
		
		#endregion
		
		#region IRasterColorConverter Members

		void IRasterColorConverter.Startup()
		{
			// Startup and Shutdown call static library methods and touch no state of this
			// instance.
			Leadtools.ColorConversion.RasterColorConverter.Startup();
		}

		void IRasterColorConverter.Shutdown()
		{
			Leadtools.ColorConversion.RasterColorConverter.Shutdown();
		}

		void IRasterColorConverter.ConvertDirect(
			ConversionColorFormat srcFormat, 
			ConversionColorFormat destFormat, 
			int srcBufferOffset, 
			int destBufferOffset, 
			int width, 
			int height, 
			int inAlign, 
			int outAlign)
		{
			// Static call that ignores _theObject but still reads and writes this instance's two
			// buffers.
			Leadtools.ColorConversion.RasterColorConverter.ConvertDirect(
				(Leadtools.ColorConversion.ConversionColorFormat)srcFormat,
				(Leadtools.ColorConversion.ConversionColorFormat)destFormat,
				_srcBuffer,
				srcBufferOffset,
				_destBuffer,
				destBufferOffset,
				width,
				height,
				inAlign,
				outAlign);
		}

		void IRasterColorConverter.ConvertDirectToImage(
			ConversionColorFormat srcFormat, 
			ConversionColorFormat destFormat, 
			int srcBufferOffset, 
			RalteRex.RasterImage image, 
			int width, 
			int height, 
			int inAlign, 
			int outAlign)
		{
			Leadtools.ColorConversion.RasterColorConverter.ConvertDirectToImage(
				(Leadtools.ColorConversion.ConversionColorFormat)srcFormat,
				(Leadtools.ColorConversion.ConversionColorFormat)destFormat,
				_srcBuffer,
				srcBufferOffset,
				image != null ? (Leadtools.RasterImage)image.TheObject : null,
				width,
				height,
				inAlign,
				outAlign);
		}

		void IRasterColorConverter.Start(
			ConversionColorFormat srcFormat, 
			ConversionColorFormat destFormat, 
			ConversionParameters parameters)
		{
			// Sets the formats and parameters for later Convert and ConvertToImage calls on this
			// same converter; null parameters pass through as null.
			_theObject.Start((Leadtools.ColorConversion.ConversionColorFormat)srcFormat, (Leadtools.ColorConversion.ConversionColorFormat)destFormat, parameters != null ? (Leadtools.ColorConversion.ConversionParameters)parameters.TheObject : null);
		}

		void IRasterColorConverter.Stop()
		{
			_theObject.Stop();
		}

		void IRasterColorConverter.SetParameters(ConversionParameters parameters)
		{
			_theObject.SetParameters(parameters == null ? null : (Leadtools.ColorConversion.ConversionParameters)parameters.TheObject);
		}

		void IRasterColorConverter.Convert(
			int srcBufferOffset, 
			int destBufferOffset, 
			int width, 
			int height, 
			int inAlign, 
			int outAlign)
		{
			// The offsets index into the wrapper-owned buffers, which must already be sized for
			// the given width, height and alignment.
			_theObject.Convert(_srcBuffer, srcBufferOffset, _destBuffer, destBufferOffset, width, height, inAlign, outAlign);
		}

		void IRasterColorConverter.ConvertToImage(
			RalteRex.RasterImage image, 
			int srcBufferOffset, 
			int width, 
			int height, 
			int inAlign, 
			int outAlign)
		{
			_theObject.ConvertToImage(_srcBuffer, srcBufferOffset, image == null ? null : (Leadtools.RasterImage)image.TheObject, width, height, inAlign, outAlign);
		}

		void IRasterColorConverter.Dispose()
		{
			// Disposes only the wrapped converter; both buffers stay allocated and readable.
			_theObject.Dispose();
		}

		RalteRex.IByteIndexProperty IRasterColorConverter.SourceBuffer
		{
			get
			{
				// Returns null before the buffer has been sized.
				if (_srcBuffer == null)
					return null;

				return new RalteRex.ByteIndexProperty(_srcBuffer);
			}
		}

		int IRasterColorConverter.SourceBufferCount
		{
			get
			{
				// Reports 0 when no buffer exists, instead of throwing.
				if (_srcBuffer != null)
					return _srcBuffer.Length;
				
				return 0;
			}
			set
			{
				// Each assignment allocates a new zero-filled buffer and drops the old bytes, so
				// set the size before writing source data. A negative value throws
				// OverflowException.
				_srcBuffer = new byte[value];
			}
		}

		RalteRex.IByteIndexProperty IRasterColorConverter.DestinationBuffer
		{
			get
			{
				if (_destBuffer == null)
					return null;

				return new RalteRex.ByteIndexProperty(_destBuffer);
			}
		}

		int IRasterColorConverter.DestinationBufferCount
		{
			get
			{
				if (_destBuffer != null)
					return _destBuffer.Length;
				
				return 0;
			}
			set
			{
				// Resizing also clears any converted output held in the old destination buffer.
				_destBuffer = new byte[value];
			}
		}

		#endregion
	}
}
