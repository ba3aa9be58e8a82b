/*
 * Wraps the library's IccNamedColor2 record for COM clients: a vendor flag, prefix and suffix byte
 * arrays, and an array of IccNamedColor2Data entries. Each array is sized through its count
 * property, which swaps in a new array, and is reached through its index property. Ctor then
 * rebuilds the record from the vendor flag plus the current prefix, suffix and entries, so the
 * arrays are set before Ctor.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccNamedColor2" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510BE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.NamedClr2")]
	public class IccNamedColor2 : RalteRex.ObjectSafety, FendeVio.IIccNamedColor2
	{
		#region Private variables/Properties

		/// <summary>
		/// Wrapped library named colour; the public constructor starts it from the library's Empty
		/// value, so Ctor and the count properties work on a new wrapper.
		/// </summary>
		private Leadtools.ColorConversion.IccNamedColor2 _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccNamedColor2()
		{
			_theObject = Leadtools.ColorConversion.IccNamedColor2.Empty;
		}
		internal IccNamedColor2(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccNamedColor2)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccNamedColor2)value;
			}
		}
		#endregion

		#region ILeadtoolsIccNamedColor2 Members

		void FendeVio.IIccNamedColor2.Ctor(int vendorFlag)
		{
			// Prefix, suffix and entries are read from the old record before the field is
			// replaced, so they are the ones passed to the new record.
			_theObject = new Leadtools.ColorConversion.IccNamedColor2(vendorFlag, _theObject.Prefix, _theObject.Suffix, _theObject.NamedColors);
		}

		FendeVio.IIccNamedColor2DataIndexProperty FendeVio.IIccNamedColor2.NamedColors
		{
			get
			{
				// Wraps the current entry array without a null check, unlike Prefix and Suffix.
				return new IccNamedColor2DataIndexProperty(_theObject.NamedColors);
			}
		}

		int FendeVio.IIccNamedColor2.NamedColorsCount
		{
			get
			{
				return (_theObject.NamedColors).Length;
			}
			set
			{
				// Drops existing entries; the new array holds value entries, each at the type's
				// default, e.g. 2 gives two default entries, and a negative value throws
				// OverflowException.
				_theObject.NamedColors = new Leadtools.ColorConversion.IccNamedColor2Data[value];
			}
		}


		RalteRex.IByteIndexProperty FendeVio.IIccNamedColor2.Suffix
		{
			get
			{
				// A missing suffix returns null to the COM caller instead of a wrapper.
				if (_theObject.Suffix == null)
				{
					return null;
				}

				return new ByteIndexProperty(_theObject.Suffix);
			}
		}

		int FendeVio.IIccNamedColor2.SuffixCount
		{
			get
			{
				// No null check: a missing suffix array makes Length throw NullReferenceException.
				return (_theObject.Suffix).Length;
			}
			set
			{
				_theObject.Suffix = new byte[value];
			}
		}


		RalteRex.IByteIndexProperty FendeVio.IIccNamedColor2.Prefix
		{
			get
			{
				if (_theObject.Prefix == null)
				{
					return null;
				}

				return new ByteIndexProperty(_theObject.Prefix);
			}
		}

		int FendeVio.IIccNamedColor2.PrefixCount
		{
			get
			{
				return (_theObject.Prefix).Length;
			}
			set
			{
				_theObject.Prefix = new byte[value];
			}
		}

		int FendeVio.IIccNamedColor2.VendorFlag
		{
			get
			{ return _theObject.VendorFlag; }
			set
			{ _theObject.VendorFlag = value; }
		}

		FendeVio.IccNamedColor2 FendeVio.IIccNamedColor2.Empty
		{
			get
			{
				// Wraps the library's Empty record in a new wrapper on each read; this instance is
				// not changed.
				return new FendeVio.IccNamedColor2(Leadtools.ColorConversion.IccNamedColor2.Empty);
			}
		}

		string FendeVio.IIccNamedColor2.ToString()
		{
			return _theObject.ToString();

		}

		#endregion
	}
}
