using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for merging color planes into one image.
	/// </summary>
	[Guid("01651136-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorMergeCommand {
		void Ctor(ColorMergeCommandType type);

		[DispId(1)]
		ColorMergeCommandType Type { get; set; }

		[DispId(2)]
		RalteRex.RasterImage DestinationImage { get; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651136-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrMergeCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorMergeCommand : RalteRex.ObjectSafety, IColorMergeCommand 
	{
		private LeadtoolsImageProcessingColor.ColorMergeCommand _theObject;

		public ColorMergeCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorMergeCommand();
		}

		internal ColorMergeCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorMergeCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorMergeCommand)value;
			}
		}

		/// <summary>
		/// The type is cast by its numeric value between the local enum and the library enum.
		/// </summary>
		void IColorMergeCommand.Ctor(ColorMergeCommandType type)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorMergeCommand((LeadtoolsImageProcessingColor.ColorMergeCommandType)type);
		}
		
		ColorMergeCommandType IColorMergeCommand.Type
		{
			get
			{
				return (ColorMergeCommandType)_theObject.Type;
			}
			set 
			{
				_theObject.Type = (LeadtoolsImageProcessingColor.ColorMergeCommandType)value;
			}
		}

		/// <summary>
		/// Returns null until the library has produced a destination image, so script callers can
		/// test for Nothing before using it.
		/// </summary>
		RalteRex.RasterImage IColorMergeCommand.DestinationImage
		{
			get
			{
				if(_theObject.DestinationImage == null)
					return null;
				
				// Each read makes a new wrapper around the same library image.
				return new RalteRex.RasterImage(_theObject.DestinationImage);
			}
		}

		string IColorMergeCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IColorMergeCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
