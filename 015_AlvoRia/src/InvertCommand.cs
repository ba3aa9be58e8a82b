using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IInvertCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for inversion. It has no settings, only a string form and the generic
	/// command view.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IInvertCommand
	{
		[DispId(-5518)]
		string ToString();
		[DispId(1)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper around one library invert command.
	/// </summary>
	[ProgId("VALNODEXImgProcClr.InvertCmd")]
	[ComVisible(true)]
	[Guid("01651149-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class InvertCommand: RalteRex.ObjectSafety,AlvoRia.IInvertCommand
	{// AlvoRia.IInvertCommand

		private Leadtools.ImageProcessing.Color.InvertCommand _theObject;

		public InvertCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.InvertCommand();
		}

		/// <summary>
		/// Wraps an existing library command; any other type throws InvalidCastException.
		/// </summary>
		internal InvertCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.InvertCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.InvertCommand)value;
			}
		}


		System.String AlvoRia.IInvertCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IInvertCommand.RasterCommand
		{
			get
			{
				// The returned wrapper shares the underlying command and is not a copy.
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class InvertCommand
}
