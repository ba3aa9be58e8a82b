/*
 * Wraps a Leadtools DeskewCheckCommand for COM, forwarding flags and fill color to one held
 * instance. Angle is exposed read-only. Ctor replaces the instance with one built from a fill
 * color and flags. Unlike the sibling wrappers, both the object constructor and the TheObject
 * setter are public, so code outside this assembly can swap the held command.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
	[
	  ComVisible(true),
	  ClassInterface(ClassInterfaceType.None),
	  ProgId("VALNODEXImgProcCore.DeskewCheckCmd"),
	  Guid("01651377-B1BA-11CE-ABC6-F5B2E79D9E3F")
	]
	public class DeskewCheckCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingCoreInterop.IDeskewCheckCommand
	{
		private Leadtools.ImageProcessing.Core.DeskewCheckCommand _theObject;
		
		public DeskewCheckCommand() 
		{
			this._theObject = new Leadtools.ImageProcessing.Core.DeskewCheckCommand();
		}

      public DeskewCheckCommand(object theObject)
      {
         this._theObject = (Leadtools.ImageProcessing.Core.DeskewCheckCommand)theObject;
      }

      public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			set
			{	
            _theObject = (Leadtools.ImageProcessing.Core.DeskewCheckCommand)value;
			}
		}

		void IDeskewCheckCommand.Ctor(RalteRex.RasterColor fillColor, DeskewCheckCommandFlags flags)
		{
         // fillColor is dereferenced without a null check, and its TheObject must be a
         // Leadtools.RasterColor or the cast throws. Settings made on the replaced instance are
         // lost.
         _theObject = new Leadtools.ImageProcessing.Core.DeskewCheckCommand((Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.Core.DeskewCheckCommandFlags)flags);
		}

		DeskewCheckCommandFlags IDeskewCheckCommand.Flags
		{
			get 
			{
				return (VALNODEXImageProcessingCoreInterop.DeskewCheckCommandFlags)_theObject.Flags;
			}
			set 
			{
				// The flags cross by numeric value, so combined bits pass through unchanged.
				_theObject.Flags = (Leadtools.ImageProcessing.Core.DeskewCheckCommandFlags)value;
			}
		}

		RalteRex.RasterColor IDeskewCheckCommand.FillColor
		{
			get 
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			set 
			{
				_theObject.FillColor = (Leadtools.RasterColor)(value.TheObject);
			}
		}

		Int32 IDeskewCheckCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
		}

		String IDeskewCheckCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IDeskewCheckCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }

	}
}
