/*
 * Wraps the library's 16-bit lookup table tag for COM clients around one library tag object. Ctor
 * and the LookupTable16 setter unwrap a FendeVio.IccLookupTable16 through its TheObject property
 * and hand the library table to the tag. The getter wraps the tag's table in a new FendeVio
 * wrapper, and IccTagTypeBase exposes the same tag through IIccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccLookupTable16TagType" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510B8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.LkupTbl16Tag")]
	public class IccLookupTable16TagType : RalteRex.ObjectSafety, FendeVio.IIccLookupTable16TagType
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccLookupTable16TagType _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccLookupTable16TagType()
		{
			_theObject = new Leadtools.ColorConversion.IccLookupTable16TagType();
		}
		internal IccLookupTable16TagType(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccLookupTable16TagType)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccLookupTable16TagType)value;
			}
		}
		#endregion

		#region ILeadtoolsIccLookupTable16TagType Members

		void FendeVio.IIccLookupTable16TagType.Ctor(FendeVio.IccLookupTable16 lookupTable16)
		{
			// A null lookupTable16 throws NullReferenceException when TheObject is read, before
			// the library is called.
			_theObject = new Leadtools.ColorConversion.IccLookupTable16TagType((Leadtools.ColorConversion.IccLookupTable16)lookupTable16.TheObject);
		}


		FendeVio.IccLookupTable16 FendeVio.IIccLookupTable16TagType.LookupTable16
		{
			get
			{
				// Each read builds a new wrapper around the tag's current table, so two reads
				// never return the same COM object.
				return new FendeVio.IccLookupTable16(_theObject.LookupTable16);
			}
			set
			{
				_theObject.LookupTable16 = (Leadtools.ColorConversion.IccLookupTable16)value.TheObject;
			}
		}

		string FendeVio.IIccLookupTable16TagType.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region ILeadtoolsIccLookupTable16TagType Members


		FendeVio.IIccTagTypeBase FendeVio.IIccLookupTable16TagType.IccTagTypeBase
		{
			get
			{
				// Checks the virtual TheObject property rather than the field and returns null
				// instead of a wrapper when no tag is held.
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
