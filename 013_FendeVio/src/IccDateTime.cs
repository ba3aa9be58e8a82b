/*
 * Wraps a Leadtools ICC date-time for COM. The COM interface uses int for every field. Each value
 * is narrowed to ushort on the way into the library and widened back on the way out. The public
 * constructor leaves nothing wrapped, so Ctor must run before any field is read or written.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.DateTime")]
	public class IccDateTime : ObjectSafety, IIccDateTime
	{
		#region Private properties and variables

		/// <summary>
		/// Stays null after the public constructor, so every property and ToString throw
		/// NullReferenceException until Ctor or the internal constructor supplies an object.
		/// </summary>
		Leadtools.ColorConversion.IccDateTime _theObject = null;

		#endregion

		#region Public constructors
		
		public IccDateTime()
		{
		}

		#endregion

		#region Internal constructors

		internal IccDateTime(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccDateTime)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccDateTime)value;
			}
		}
		
		#endregion

		#region IIccDateTime Members

		void IIccDateTime.Ctor(int year, int month, int day, int hours, int minutes, int seconds)
		{
			// No range checks happen here. In the default unchecked context, out-of-range ints
			// wrap modulo 65536: -1 becomes 65535 and 70000 becomes 4464.
			_theObject = new Leadtools.ColorConversion.IccDateTime(
				(ushort)year, (ushort)month, (ushort)day, (ushort)hours, (ushort)minutes, (ushort)seconds);
		}

		int IIccDateTime.Seconds
		{
			get
			{
				return _theObject.Seconds;
			}
			set
			{
				// Every setter narrows the same way, so a value read back may differ from the one
				// written. For example, 65536 is read back as 0.
				_theObject.Seconds = (ushort)value;
			}
		}

		int IIccDateTime.Minutes
		{
			get
			{
				return _theObject.Minutes;
			}
			set
			{
				_theObject.Minutes = (ushort)value;
			}
		}

		int IIccDateTime.Hours
		{
			get
			{
				return _theObject.Hours;
			}
			set
			{
				_theObject.Hours = (ushort)value;
			}
		}

		int IIccDateTime.Day
		{
			get
			{
				return _theObject.Day;
			}
			set
			{
				_theObject.Day = (ushort)value;
			}
		}

		int IIccDateTime.Month
		{
			get
			{
				return _theObject.Month;
			}
			set
			{
				_theObject.Month = (ushort)value;
			}
		}

		int IIccDateTime.Year
		{
			get
			{
				return _theObject.Year;
			}
			set
			{
				_theObject.Year = (ushort)value;
			}
		}

		IccDateTime IIccDateTime.Empty
		{
			get
			{
				// Returns a new wrapper around the library's Empty value and ignores this
				// instance.
				return new IccDateTime(Leadtools.ColorConversion.IccDateTime.Empty);
			}
		}

		string IIccDateTime.ToString()
		{
			return _theObject.ToString();
		}


		#endregion
	}
}
