/*
 * Exposes the Leadtools GetLinearVoiLookupTableCommand to COM clients. Flags can be set through
 * Ctor or the Flags property, and the command is run through the RasterCommand wrapper. Width and
 * Center have no setters here and are read from the library command on each access.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;

using FendeNo;

namespace VALNODEXImageProcessingCoreInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165117A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.GetLinearVoiLkupTblCmd")]
    public class GetLinearVoiLookupTableCommand : ObjectSafety, IGetLinearVoiLookupTableCommand
	{
		private Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommand _theObject;

		public GetLinearVoiLookupTableCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommand();
		}

		internal GetLinearVoiLookupTableCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommand)(value);
			}
		}

		void IGetLinearVoiLookupTableCommand.Ctor(GetLinearVoiLookupTableCommandFlags flags)
		{
			// Replaces the wrapped command, so Width and Center read afterwards come from the new
			// object.
			_theObject = new Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommand((Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommandFlags)flags);
		}

		GetLinearVoiLookupTableCommandFlags IGetLinearVoiLookupTableCommand.Flags
		{
			get
			{
				// Flags are cast by numeric value, so the two enums must keep matching member
				// values.
				return (VALNODEXImageProcessingCoreInterop.GetLinearVoiLookupTableCommandFlags)_theObject.Flags;
			}

			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.GetLinearVoiLookupTableCommandFlags)value;
			}
		}

		double IGetLinearVoiLookupTableCommand.Width
		{
			get
			{
				return _theObject.Width;
			}
		}

		double IGetLinearVoiLookupTableCommand.Center
		{
			get
			{
				return _theObject.Center;
			}
		}

		string IGetLinearVoiLookupTableCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IGetLinearVoiLookupTableCommand.RasterCommand
		{
			get
			{
				// Builds a new FendeNo.RasterCommand around TheObject on every read.
				return new RasterCommand(TheObject);
			}
		}


	}

}
