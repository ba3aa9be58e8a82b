/*
 * Wraps a Leadtools DeskewCommand for COM. One held instance carries the fill color and flags, and
 * Angle reports the command's angle read-only. Ctor builds a replacement from both settings.
 * RasterCommand passes the held object on as a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
	[
	ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("0165116D-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcCore.DeskewCmd")
	]
	public class DeskewCommand : RalteRex.ObjectSafety
	, IDeskewCommand
	{
		private Leadtools.ImageProcessing.Core.DeskewCommand _theObject;
		
		public DeskewCommand( )
		{
			this._theObject = new Leadtools.ImageProcessing.Core.DeskewCommand();
		}

		internal DeskewCommand(object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.Core.DeskewCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.DeskewCommand)value;
			}
		}

		void IDeskewCommand.Ctor(RalteRex.RasterColor fillColor, DeskewCommandFlags flags)
		{
			// The previous instance is dropped, so values set on it before Ctor are not kept.
			// fillColor must be non-null because its TheObject is read directly.
			_theObject = new Leadtools.ImageProcessing.Core.DeskewCommand((Leadtools.RasterColor)fillColor.TheObject, 
            (Leadtools.ImageProcessing.Core.DeskewCommandFlags)flags);
		}

		DeskewCommandFlags IDeskewCommand.Flags 
		{
			get 
			{
				return (DeskewCommandFlags)_theObject.Flags;
			}
			set 
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.DeskewCommandFlags)value;
			}
		}

		RalteRex.RasterColor IDeskewCommand.FillColor
		{
			get 
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			set 
			{
				// Takes the Leadtools color out of the wrapper; a null value throws
				// NullReferenceException.
				_theObject.FillColor = (Leadtools.RasterColor)(value.TheObject);
			}
		}

		Int32 IDeskewCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
		}

		String IDeskewCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IDeskewCommand.RasterCommand
		{ get { return new FendeNo.RasterCommand( this.TheObject); } }
	}
}
