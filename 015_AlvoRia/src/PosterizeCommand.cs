using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IPosterizeCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for posterisation, configured by a level count.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IPosterizeCommand
	{
		void Ctor(Int32 levels);
		[DispId(1)]
		Int32 Levels { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(2)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper around one library posterize command.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	// 0165114F-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165114F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProcClr.PosterizeCmd")]
	[ComVisible(true)]
	public class PosterizeCommand: RalteRex.ObjectSafety,AlvoRia.IPosterizeCommand
	{// AlvoRia.IPosterizeCommand

		private Leadtools.ImageProcessing.Color.PosterizeCommand _theObject;

		public PosterizeCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.PosterizeCommand();
		}

		internal PosterizeCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.PosterizeCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.PosterizeCommand)value;
			}
		}

		void IPosterizeCommand.Ctor(Int32 levels)
		{
			// Replaces the wrapped command, so earlier RasterCommand wrappers keep the previous
			// object.
			_theObject = new Leadtools.ImageProcessing.Color.PosterizeCommand(levels);
		}


		Int32 IPosterizeCommand.Levels
		{
			get
			{
				return (System.Int32)_theObject.Levels;
			}
			set
			{
				// The level count is not checked here; the library command decides which values it
				// accepts.
				_theObject.Levels = value;
			}
		}// levels


		System.String AlvoRia.IPosterizeCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IPosterizeCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class PosterizeCommand
}
