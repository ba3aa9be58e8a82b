/*
 * Wraps a Leadtools DespeckleCommand for COM. It has no settings of its own, so a default instance
 * is created up front. The wrapper only exposes ToString and the FendeNo.IRasterCommand view of
 * that instance.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
	[
	ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("0165116F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcCore.DespeckleCmd")
	]
	public class DespeckleCommand : RalteRex.ObjectSafety
      , IDespeckleCommand
	{
		private Leadtools.ImageProcessing.Core.DespeckleCommand _theObject;
		
		public DespeckleCommand( )
		{
			this._theObject = new Leadtools.ImageProcessing.Core.DespeckleCommand();
		}
      
		/// <summary>
		/// Wraps an existing command; any other type fails the cast.
		/// </summary>
		internal DespeckleCommand(object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.Core.DespeckleCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.DespeckleCommand)value;
			}
		}

		String IDespeckleCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IDespeckleCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }
	}
}
