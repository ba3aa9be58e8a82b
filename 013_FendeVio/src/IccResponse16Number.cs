/*
 * Wraps a Leadtools ICC response number for COM. It pairs a device code, stored by the library as
 * ushort, with an int measurement and a read-only reserved value. The public constructor wraps
 * nothing, so Ctor, or a wrapper from Empty, is needed before any property is used.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510AE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.Resp16Num")]
	public class IccResponse16Number : ObjectSafety, IIccResponse16Number
	{
		#region Private properties and variables

		/// <summary>
		/// Null until Ctor runs; every property and ToString throw NullReferenceException before
		/// that.
		/// </summary>
		Leadtools.ColorConversion.IccResponse16Number _theObject = null;

		#endregion

		#region Public constructors
		
		public IccResponse16Number()
		{
		}

		#endregion

		#region Internal constructors

		internal IccResponse16Number(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccResponse16Number)theObject;
		}

		#endregion

		#region Public properties

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccResponse16Number)value;
			}
		}
		
		#endregion

		#region IIccResponse16Number Members

		void IIccResponse16Number.Ctor(int deviceCode, int measurement)
		{
			// The device code is narrowed to ushort, wrapping out-of-range values (70000 becomes
			// 4464 when unchecked), while the measurement passes through unchanged.
			_theObject = new Leadtools.ColorConversion.IccResponse16Number((ushort)deviceCode, measurement);
		}

		int IIccResponse16Number.Measurement
		{
			get
			{
				return _theObject.Measurement;
			}
			set
			{
				_theObject.Measurement = value;
			}
		}

		int IIccResponse16Number.Reserved
		{
			get
			{
				// There is no setter, so COM clients can only read this value.
				return _theObject.Reserved;
			}
		}

		int IIccResponse16Number.DeviceCode
		{
			get
			{
				return _theObject.DeviceCode;
			}
			set
			{
				// Narrows the same way as Ctor, so a value outside 0..65535 reads back changed.
				_theObject.DeviceCode = (ushort)value;
			}
		}

		IccResponse16Number IIccResponse16Number.Empty
		{
			get
			{
				return new IccResponse16Number(Leadtools.ColorConversion.IccResponse16Number.Empty);
			}
		}

		string IIccResponse16Number.ToString()
		{
			return _theObject.ToString();
		}


		#endregion
	}
}
