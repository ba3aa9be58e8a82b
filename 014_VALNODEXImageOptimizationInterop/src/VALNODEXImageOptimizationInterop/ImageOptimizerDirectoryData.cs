using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using RalteRex;
using PelbeTix;
using Leadtools.ImageOptimization;
namespace VALNODEXImageOptimizationInterop
{
	/// <summary>
	/// COM-visible view of per-file data handed to OnImageOptimizerDirectory. Its properties
	/// forward directly to the wrapped library object.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgOptimization.ImgOptDirData"), Guid("0165111E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class ImageOptimizerDirectoryData : ObjectSafety, IImageOptimizerDirectoryData
	{
		private Leadtools.ImageOptimization.ImageOptimizerDirectoryData _theObject;
		public ImageOptimizerDirectoryData()
		{
			// The public constructor exists for COM creation. Instances used in callbacks come
			// from the internal constructor, which wraps the library's data.
			_theObject = new Leadtools.ImageOptimization.ImageOptimizerDirectoryData();;
		}

		internal ImageOptimizerDirectoryData(Object theObject)
		{
			_theObject = (Leadtools.ImageOptimization.ImageOptimizerDirectoryData) theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageOptimization.ImageOptimizerDirectoryData) value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether to skip this image.
		/// <para>You can set this property to true to skip the optimizing the current image in the directory (OutputFileName), and to false to optimize the image.</para>
		/// </summary>
		[DispId(1)]
		bool IImageOptimizerDirectoryData.SkipImage
		{
		get
		{
			return _theObject.SkipImage;
		}		set
		{
				_theObject.SkipImage = value;
			}		}
		
		/// <summary>
		/// Gets or sets the Options property.
		/// <para>You can set this property to change the optimization options.</para>
		/// </summary>
		[DispId(2)]
		 VALNODEXImageOptimizationInterop.ImageOptimizerOptions IImageOptimizerDirectoryData.Options
		{
		get
		{
				// Each read returns a new wrapper around the current library options. Edits made
				// through it change the options used for this file.
				return new VALNODEXImageOptimizationInterop.ImageOptimizerOptions(_theObject.Options);
			}		set
		{
				// A null value throws here, because TheObject is read from it.
				_theObject.Options = (Leadtools.ImageOptimization.ImageOptimizerOptions) (value.TheObject);
			}		}
		
		/// <summary>
		/// Gets the CodecsImageInfo object for the image being optimized.
		/// </summary>
		[DispId(3)]
		 PelbeTix.CodecsImageInfo IImageOptimizerDirectoryData.ImageInfo
		{
		get
		{
				// The library may report no image info, for example before the file is read, so
				// null is passed on rather than wrapped.
				return (_theObject.ImageInfo == null) ? null : new PelbeTix.CodecsImageInfo(_theObject.ImageInfo);
			}		}
		
		/// <summary>
		/// Gets the total number of files in the folder and all its sub-folders to process.
		/// </summary>
		[DispId(4)]
		int IImageOptimizerDirectoryData.TotalFolderFilesCount
		{
		get
		{
			return _theObject.TotalFolderFilesCount;
		}		}
		
		/// <summary>
		/// Gets the total percentage for all the images optimized thusfar (not including the current image).
		/// </summary>
		[DispId(5)]
		int IImageOptimizerDirectoryData.TotalPercent
		{
		get
		{
			return _theObject.TotalPercent;
		}		}
		
		/// <summary>
		/// Gets the percentage of this particular image being optimized.
		/// </summary>
		[DispId(6)]
		int IImageOptimizerDirectoryData.FilePercent
		{
		get
		{
			return _theObject.FilePercent;
		}		}
		
		/// <summary>
		/// Gets the status of this particular image being optimized.
		/// </summary>
		[DispId(7)]
		 VALNODEXImageOptimizationInterop.ImageOptimizerDirectoryStatus IImageOptimizerDirectoryData.Status
		{
		get
		{
			// The cast maps values one to one by number. The interop enum must keep the same
			// numeric values as the library enum.
			return (VALNODEXImageOptimizationInterop.ImageOptimizerDirectoryStatus) _theObject.Status;
		}		}
		
		/// <summary>
		/// Gets the output file name for this image.
		/// <para>This property is for information; if you change it then the optimized image may not be placed in the output directory.</para>
		/// </summary>
		[DispId(8)]
		 string IImageOptimizerDirectoryData.OutputFileName
		{
		get
		{
			return _theObject.OutputFileName;
		}		}
		
		/// <summary>
		/// Gets the name of the input file.
		/// </summary>
		[DispId(9)]
		 string IImageOptimizerDirectoryData.InputFileName
		{
		get
		{
			return _theObject.InputFileName;
		}		}
	}
}
