/*
 * Wraps the library's 8-bit lookup table tag for COM clients around one library tag object. Ctor
 * and the LookupTable8 setter take the library table out of a FendeVio.IccLookupTable8 through
 * TheObject. The getter wraps the tag's table in a new wrapper, and IccTagTypeBase exposes the tag
 * through IIccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccLookupTable8TagType" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510BA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.LkupTbl8Tag")]
	public class IccLookupTable8TagType : RalteRex.ObjectSafety, FendeVio.IIccLookupTable8TagType
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccLookupTable8TagType _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccLookupTable8TagType()
		{
			_theObject = new Leadtools.ColorConversion.IccLookupTable8TagType();
		}
		internal IccLookupTable8TagType(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccLookupTable8TagType)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccLookupTable8TagType)value;
			}
		}
		#endregion

		#region ILeadtoolsIccLookupTable8TagType Members

		void FendeVio.IIccLookupTable8TagType.Ctor(FendeVio.IccLookupTable8 lookupTable8)
		{
			// Reading TheObject from a null lookupTable8 throws NullReferenceException before any
			// library call.
			_theObject = new Leadtools.ColorConversion.IccLookupTable8TagType((Leadtools.ColorConversion.IccLookupTable8)lookupTable8.TheObject);
		}


		FendeVio.IccLookupTable8 FendeVio.IIccLookupTable8TagType.LookupTable8
		{
			get
			{
				// A new wrapper is built on every read around whatever table the tag now holds.
				return new FendeVio.IccLookupTable8(_theObject.LookupTable8);
			}
			set
			{
				_theObject.LookupTable8 = (Leadtools.ColorConversion.IccLookupTable8)value.TheObject;
			}
		}

		string FendeVio.IIccLookupTable8TagType.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region ILeadtoolsIccLookupTable8TagType Members


		FendeVio.IIccTagTypeBase FendeVio.IIccLookupTable8TagType.IccTagTypeBase
		{
			get
			{
				// Unlike the 16-bit tag, there is no null check: it always returns a wrapper,
				// passing TheObject as it is.
				return new IccTagTypeBase(this.TheObject);
			}
		}

		#endregion
	}
}
