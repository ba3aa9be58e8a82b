/*
 * Wraps a Leadtools Barcode1d so COM clients can reach it through IBarcode1d. Each interface
 * property reads or writes the matching property of the wrapped object directly, and the wrapper
 * caches nothing. Enum values are cast by their numeric value between the two namespaces. The
 * public constructor makes a new wrapped instance, while the internal constructor and the
 * TheObject setter adopt an existing one.
 */
#pragma warning disable 1591
namespace VALNODEXBarcodeInterop
{
	using System;
	using System.Runtime.InteropServices;

	using RalteRex;
	using Leadtools.Barcode;

	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("01651056-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXBarcode.Barcode1d")]
	public class Barcode1d : ObjectSafety, IBarcode1d
	{
		Leadtools.Barcode.Barcode1d _theObject;

		public Barcode1d()
		{
			_theObject = new Leadtools.Barcode.Barcode1d();
		}

		internal Barcode1d(object theObject)
		{
			// The cast throws InvalidCastException for any other type. A null passes the cast, but
			// every later property access then throws NullReferenceException.
			_theObject = (Leadtools.Barcode.Barcode1d)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.Barcode.Barcode1d)value;
			}
		}

		#region IBarcode1d Members

		Barcode1dStandardFlags IBarcode1d.StandardFlags
		{
			get
			{
				// Enum casts map by underlying value and not by name, so any bit without a
				// counterpart passes through unchanged.
				return (Barcode1dStandardFlags)_theObject.StandardFlags;
			}
			set
			{
				_theObject.StandardFlags = (Leadtools.Barcode.Barcode1dStandardFlags)value;
			}
		}

		int IBarcode1d.WhiteLines
		{
			get
			{
				return _theObject.WhiteLines;
			}
			set
			{
				_theObject.WhiteLines = value;
			}
		}

		int IBarcode1d.MaximumLength
		{
			get
			{
				return _theObject.MaximumLength;
			}
			set
			{
				_theObject.MaximumLength = value;
			}
		}

		int IBarcode1d.MinimumLength
		{
			get
			{
				return _theObject.MinimumLength;
			}
			set
			{
				_theObject.MinimumLength = value;
			}
		}

		int IBarcode1d.Granularity
		{
			get
			{
				return _theObject.Granularity;
			}
			set
			{
				_theObject.Granularity = value;
			}
		}

		bool IBarcode1d.ErrorCheck
		{
			get
			{
				return _theObject.ErrorCheck;
			}
			set
			{
				_theObject.ErrorCheck = value;
			}
		}

		BarcodeDirectionFlags IBarcode1d.Direction
		{
			get
			{
				return (VALNODEXBarcodeInterop.BarcodeDirectionFlags)_theObject.Direction;
			}
			set
			{
				_theObject.Direction = (Leadtools.Barcode.BarcodeDirectionFlags)value;
			}
		}

		bool IBarcode1d.OutShowText
		{
			get
			{
				return _theObject.OutShowText;
			}
			set
			{
				_theObject.OutShowText = value;
			}
		}

		double IBarcode1d.AdvancedFlags
		{
			get
			{
				return Convert.ToDouble(_theObject.AdvancedFlags);
			}
			set
			{
				_theObject.AdvancedFlags = (Leadtools.Barcode.Barcode1dAdvancedFlags)value;
			}
		}

		#endregion
	}
}
#pragma warning restore 1591
