/*
 * Wraps the library's named colour tag for COM clients around one library tag object. Ctor and the
 * NamedColor setter take the library record out of a FendeVio.IccNamedColor2 through TheObject.
 * The getter wraps the tag's record in a new FendeVio.IccNamedColor2, and IccTagTypeBase exposes
 * the tag through IIccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccNamedColor2TagType" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510BF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.NamedClr2Tag")]
	public class IccNamedColor2TagType : RalteRex.ObjectSafety, FendeVio.IIccNamedColor2TagType
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccNamedColor2TagType _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccNamedColor2TagType()
		{
			_theObject = new Leadtools.ColorConversion.IccNamedColor2TagType();
		}
		internal IccNamedColor2TagType(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccNamedColor2TagType)theObject;
		}

		#endregion



		#region Public/Internal methods

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccNamedColor2TagType)value;
			}
		}
		#endregion

		#region ILeadtoolsIccNamedColor2TagType Members

		void FendeVio.IIccNamedColor2TagType.Ctor(FendeVio.IccNamedColor2 namedColor)
		{
			// A null namedColor throws NullReferenceException when TheObject is read.
			_theObject = new Leadtools.ColorConversion.IccNamedColor2TagType((Leadtools.ColorConversion.IccNamedColor2)namedColor.TheObject);
		}


		FendeVio.IccNamedColor2 FendeVio.IIccNamedColor2TagType.NamedColor
		{
			get
			{
				// A new wrapper on each read, around the tag's current record.
				return new FendeVio.IccNamedColor2(_theObject.NamedColor);
			}
			set
			{
				_theObject.NamedColor = (Leadtools.ColorConversion.IccNamedColor2)value.TheObject;
			}
		}

		string FendeVio.IIccNamedColor2TagType.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region ILeadtoolsIccNamedColor2TagType Members


		FendeVio.IIccTagTypeBase FendeVio.IIccNamedColor2TagType.IccTagTypeBase
		{
			get
			{
				// Returns null instead of a wrapper when the virtual TheObject property gives
				// null.
				if (TheObject == null)
				{
					return null;
				}

				return new IccTagTypeBase(this.TheObject);
			}
		}

		#endregion
	}
}
