/*
 * Holds annotation file details (format, page count, offset, version) in a wrapped Leadtools
 * AnnCodecsInformation so COM clients can read and set them. AnnCodecs.GetInformation passes this
 * wrapper's inner instance to the library, so values stored there are read back through these
 * properties. Format is converted by numeric cast in both directions, so the local and library
 * AnnCodecsFormat must keep matching values.
 */
namespace LorraVan
{
	using System;
	using System.Runtime.InteropServices;

	[ProgId("JalraVia.AnnCodecsInfo")]
	[GuidAttribute("01651006-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisibleAttribute(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnCodecsInformation : RalteRex.ObjectSafety, IAnnCodecsInformation
	{
		private Leadtools.Annotations.AnnCodecsInformation _theObject;

		public AnnCodecsInformation()
		{
			_theObject = new Leadtools.Annotations.AnnCodecsInformation();
		}

		internal AnnCodecsInformation(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnCodecsInformation)theObject;
		}

		#region Public Properties
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.Annotations.AnnCodecsInformation)value;
			}
		}
		#endregion Public Properties

		#region Implementation of IAnnCodecsInformation
		AnnCodecsFormat IAnnCodecsInformation.Format
		{
			get
			{
				// Numeric cast: a library value with no local member still comes through as its
				// number.
				return (LorraVan.AnnCodecsFormat)_theObject.Format;
			}
			set
			{
				_theObject.Format = (Leadtools.Annotations.AnnCodecsFormat)value;
			}
		}

		int IAnnCodecsInformation.Pages
		{
			get
			{
				return _theObject.Pages;
			}
			set
			{
				_theObject.Pages = value;
			}
		}

		int IAnnCodecsInformation.Offset
		{
			get
			{
				return _theObject.Offset;
			}
			set
			{
				_theObject.Offset = value;
			}
		}

		int IAnnCodecsInformation.Version
		{
			get
			{
				return _theObject.Version;
			}
			set
			{
				_theObject.Version = value;
			}
		}
		#endregion Implementation of IAnnCodecsInformation
	}
}
