using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for color counting. It has no Ctor because the command takes no inputs, and
	/// ColorCount is read-only.
	/// </summary>
	[Guid("01651131-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorCountCommand {

		/// <summary>
		/// Meaningful only after the generic command has run on an image, since the wrapper just
		/// reads the library's value.
		/// </summary>
		[DispId(2)]
		int ColorCount { get; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651131-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrCountCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorCountCommand : RalteRex.ObjectSafety, IColorCountCommand 
	{
		private LeadtoolsImageProcessingColor.ColorCountCommand _theObject;

		public ColorCountCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorCountCommand();
		}

		internal ColorCountCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorCountCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorCountCommand)value;
			}
		}

		int IColorCountCommand.ColorCount
		{
			get
			{
				return _theObject.ColorCount;
			}
		}

		string IColorCountCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Callers run the command through this generic form and then read ColorCount from this
		/// same wrapper.
		/// </summary>
		FendeNo.IRasterCommand  IColorCountCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
