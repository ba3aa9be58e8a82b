using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Leadtools;
using RalteRex;
using PelbeTix;
using Leadtools.ImageOptimization;
using Leadtools.Codecs;
namespace VALNODEXImageOptimizationInterop
{
	/// <summary>
	/// COM-visible wrapper around the library image optimizer. Callers load input through
	/// BufferToOptimizeCount and BufferToOptimize, call OptimizeBuffer, then read the result
	/// through OptimizedBuffer.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgOptimization.ImgOpt"), ComSourceInterfaces(typeof(IImageOptimizerEvents)), Guid("0165111C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class ImageOptimizer : RalteRex.ObjectSafety, IImageOptimizer
	{
		private Leadtools.ImageOptimization.ImageOptimizer _theObject;
		private byte[] _bufferToOptimize = null;
		private byte[] _optimizedBuffer = null;
		private bool _enableImageOptimizerProgress = false;
		private bool _enableImageOptimizerDirectory = false;
		public event ImageOptimizerProgressDelegate OnProgress;
		public event ImageOptimizerDirectoryDelegate OnImageOptimizerDirectory;
		public ImageOptimizer()
		{
			_theObject = new Leadtools.ImageOptimization.ImageOptimizer();;
		}

		internal ImageOptimizer(Object theObject)
		{
			_theObject = (Leadtools.ImageOptimization.ImageOptimizer) theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageOptimization.ImageOptimizer) value;
			}
		}
		
		/// <summary>
		/// Optimizes a memory buffer with image data.
		/// <para>This method optimizes the given input buffer using the specified options and returns it in the OptimizedBuffer property. The properties OptimizedBufferCount and BufferToOptimizeCount can be used to retrieve the size of the output data and input data respectively. The method can be used with a codecs object that can read and write.</para>
		/// </summary>
		/// <param name="offset">
		/// Zero-based offset into the input buffer at which to begin optimizing.
		/// </param>
		/// <param name="length">
		/// Length of the buffer.
		/// </param>
		/// <param name="codecs">
		/// An object of type RasterCodecs to use for handling image files.
		/// </param>
		/// <param name="options">
		/// An object of type ImageOptimizerOptions that indicates the options to use for optimizing the buffer.
		/// </param>
		[DispId(1)]
		void IImageOptimizer.OptimizeBuffer(int offset, int length, PelbeTix.RasterCodecs codecs, VALNODEXImageOptimizationInterop.ImageOptimizerOptions options)
		{
			// Replaces _optimizedBuffer with the result, so the previous output is dropped. The
			// progress callback is passed only when OnProgress was enabled before the call. Null
			// codecs is passed through as null, but options must be non-null because TheObject is
			// read from it.
			_optimizedBuffer = _theObject.OptimizeBuffer((codecs == null ? null : (Leadtools.Codecs.RasterCodecs) (codecs.TheObject)), _bufferToOptimize, offset, length, (Leadtools.ImageOptimization.ImageOptimizerOptions) (options.TheObject), (_enableImageOptimizerProgress == true) ? new Leadtools.ImageOptimization.ImageOptimizerProgress(ImageOptimizerProgress) : null);
		}
		
		/// <summary>
		/// Optimizes the images in a directory and its subdirectories, if necessary.
		/// <para>This method can optimize the images in a directory and all of its subdirectories, if necessary.</para>
		/// </summary>
		/// <param name="codecs">
		/// An object of type RasterCodecs to use for handling image files.
		/// </param>
		/// <param name="inputDirectory">
		/// The input directory.
		/// </param>
		/// <param name="outputDirectory">
		/// The output directory.
		/// </param>
		/// <param name="options">
		/// An object of type ImageOptimizerOptions that indicates the options to use for optimizing the directory.
		/// </param>
		/// <param name="fileExtensions">
		/// A string of extensions in a pipe (|) separated list so only files with those extensions are optimized. This can be null or empty.
		/// </param>
		/// <param name="includeSubDirectories">
		/// If true, the sub-directories are optimized.
		/// </param>
		[DispId(2)]
		void IImageOptimizer.OptimizeDirectory(PelbeTix.RasterCodecs codecs, string inputDirectory, string outputDirectory, VALNODEXImageOptimizationInterop.ImageOptimizerOptions options, string fileExtensions, bool includeSubDirectories)
		{
			// The directory callback is passed only when _enableImageOptimizerDirectory is true
			// (EnableEvent(OnImageOptimizerDirectory) sets it).
			_theObject.OptimizeDirectory((codecs == null ? null : (Leadtools.Codecs.RasterCodecs) (codecs.TheObject)), inputDirectory, outputDirectory, (Leadtools.ImageOptimization.ImageOptimizerOptions) (options.TheObject), fileExtensions, includeSubDirectories, (_enableImageOptimizerDirectory == true) ? new Leadtools.ImageOptimization.ImageOptimizerDirectory(ImageOptimizerDirectory) : null);
		}
		
		/// <summary>
		/// Holds the optimized buffer.
		/// <para>Holds the optimized buffer.</para>
		/// </summary>
		[DispId(3)]
		 IByteIndexProperty IImageOptimizer.OptimizedBuffer
		{
		get
		{
				// Each read wraps the live array in a new ByteIndexProperty. It returns null until
				// a buffer has been optimized or its count has been set.
				return (_optimizedBuffer == null) ? null : new RalteRex.ByteIndexProperty(_optimizedBuffer);
			}		}
		
		/// <summary>
		/// Holds the size of the optimized buffer.
		/// <para>Holds the size of the optimized buffer.</para>
		/// </summary>
		
		/// <summary>
		/// Returns the number of elements in the OptimizedBuffer.
		/// </summary>
		[DispId(4)]
		 int IImageOptimizer.OptimizedBufferCount
		{
		get
		{
			return (_optimizedBuffer != null) ? _optimizedBuffer.Length : 0;
		}		set
		{
				// Setting the count allocates a fresh zero-filled array of that size and discards
				// the current output. A negative value makes the allocation throw.
				_optimizedBuffer = new System.Byte[value];
			}		}
		
		/// <summary>
		/// Holds the buffer to optimize.
		/// <para>Holds the buffer to optimize.</para>
		/// </summary>
		[DispId(5)]
		 IByteIndexProperty IImageOptimizer.BufferToOptimize
		{
		get
		{
				// Callers fill input bytes through this wrapper. The array must first exist, via
				// BufferToOptimizeCount, or this returns null.
				return (_bufferToOptimize == null) ? null : new RalteRex.ByteIndexProperty(_bufferToOptimize);
			}		}
		
		/// <summary>
		/// Holds the size of the buffer to optimize.
		/// <para>Holds the size of the buffer to optimize.</para>
		/// </summary>
		
		/// <summary>
		/// Returns the number of elements in the BufferToOptimize.
		/// </summary>
		[DispId(6)]
		 int IImageOptimizer.BufferToOptimizeCount
		{
		get
		{
			return (_bufferToOptimize != null) ? _bufferToOptimize.Length : 0;
		}		set
		{
				// This must be set before filling BufferToOptimize. Setting it again discards any
				// bytes already written, so the order is size first, then fill, then
				// OptimizeBuffer.
				_bufferToOptimize = new System.Byte[value];
			}		}
		
		/// <summary>
		/// Enable an event.
		/// <para>Enables an event without having to connect the event handling function and respond to it.</para>
		/// </summary>
		/// <param name="EventNameStringId">
		/// The string id of the event.
		/// </param>
		[DispId(7)]
		void IImageOptimizer.EnableEvent(VALNODEXImageOptimizationInterop.ImageOptimizerEventsIDs EventNameStringId)
		{
			// Any other id is ignored without error.
			switch (EventNameStringId)
			{
				case ImageOptimizerEventsIDs.OnProgress:
					_enableImageOptimizerProgress = true;
					break;
				case ImageOptimizerEventsIDs.OnImageOptimizerDirectory:
					_enableImageOptimizerDirectory = true;
					break;
					
				default:
					break;
			}
		}
		
		/// <summary>
		/// Disable an event.
		/// <para>Disables an event without connecting from the container object.</para>
		/// </summary>
		/// <param name="EventNameStringId">
		/// The string id of the event.
		/// </param>
		[DispId(8)]
		void IImageOptimizer.DisableEvent(VALNODEXImageOptimizationInterop.ImageOptimizerEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				// Clearing the flag mid-run also makes ImageOptimizerProgress return false to the
				// library for the remaining callbacks.
				case ImageOptimizerEventsIDs.OnProgress:
					_enableImageOptimizerProgress = false;
					break;
				case ImageOptimizerEventsIDs.OnImageOptimizerDirectory:
					_enableImageOptimizerDirectory = false;
					break;
					
				default:
					break;
			}
		}
		
		/// <summary>
		/// Event raised as a method is processing to indicate that its progress.
		/// </summary>
		/// <param name="percent">
		/// The current percent.
		/// </param>
		private bool ImageOptimizerProgress(System.Int32 percent)
		{
			// The return value is the enable flag, not a result from the handler. The library
			// therefore keeps receiving true while the event is enabled, whether or not a handler
			// is attached.
			if (_enableImageOptimizerProgress == true && OnProgress != null)
				OnProgress(percent);
				
			return _enableImageOptimizerProgress;
		}
		
		/// <summary>
		/// Event raised as a method is processing to indicate its progress.
		/// <para>Event raised as a method is processing to indicate its status. Applicable to the OptimizeDirectory method.</para>
		/// </summary>
		/// <param name="data">
		/// The data.
		/// </param>
		private bool ImageOptimizerDirectory(Leadtools.ImageOptimization.ImageOptimizerDirectoryData data)
		{
			// Each callback wraps the library data in a new interop object. Changes the handler
			// makes, such as SkipImage or Options, write through to the same library instance.
			if (_enableImageOptimizerDirectory == true && OnImageOptimizerDirectory != null)
				OnImageOptimizerDirectory(new ImageOptimizerDirectoryData(data));
				
			return _enableImageOptimizerDirectory;
		}
	}
}
