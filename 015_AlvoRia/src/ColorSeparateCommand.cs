using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for splitting an image into separate color planes.
	/// </summary>
	[Guid("01651139-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorSeparateCommand {
		void Ctor(ColorSeparateCommandType type);

		[DispId(1)]
		ColorSeparateCommandType Type { get; set; }

		[DispId(2)]
		RalteRex.RasterImage DestinationImage { get; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651139-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrSeparateCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorSeparateCommand : RalteRex.ObjectSafety, IColorSeparateCommand 
	{
		private LeadtoolsImageProcessingColor.ColorSeparateCommand _theObject;

		public ColorSeparateCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorSeparateCommand();
		}

		internal ColorSeparateCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorSeparateCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorSeparateCommand)value;
			}
		}

		/// <summary>
		/// The type is cast by numeric value, so the local enum must keep the same values as the
		/// library enum.
		/// </summary>
		void IColorSeparateCommand.Ctor(ColorSeparateCommandType type)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorSeparateCommand((LeadtoolsImageProcessingColor.ColorSeparateCommandType)type);
		}
		
		ColorSeparateCommandType IColorSeparateCommand.Type
		{
			get
			{
				return (ColorSeparateCommandType)_theObject.Type;
			}
			set 
			{
				_theObject.Type = (LeadtoolsImageProcessingColor.ColorSeparateCommandType)value;
			}
		}

		/// <summary>
		/// Returns null until the command has run and the library has produced a destination image.
		/// </summary>
		RalteRex.RasterImage IColorSeparateCommand.DestinationImage
		{
			get
			{
				if(_theObject.DestinationImage == null)
					return null;
				
				// Each read returns a new wrapper around the same library image.
				return new RalteRex.RasterImage(_theObject.DestinationImage);
			}
		}

		string IColorSeparateCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IColorSeparateCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
