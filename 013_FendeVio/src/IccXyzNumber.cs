/*
 * Wraps a Leadtools ICC XYZ number for COM, with the X, Y and Z components passed as plain ints in
 * both directions. The public constructor wraps nothing, so Ctor must run before the components
 * are read or set.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510AF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.XyzNum")]
	public class IccXyzNumber : ObjectSafety, IIccXyzNumber
	{
		#region Private properties and variables

		/// <summary>
		/// Null until Ctor or the internal constructor sets it; properties and ToString throw
		/// NullReferenceException before that.
		/// </summary>
		Leadtools.ColorConversion.IccXyzNumber _theObject = null;

		#endregion

		#region Public constructors
		
		public IccXyzNumber()
		{
		}

		#endregion

		#region Internal constructors

		internal IccXyzNumber(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccXyzNumber)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccXyzNumber)value;
			}
		}
		
		#endregion
		
		#region IIccXyzNumber Members

		void IIccXyzNumber.Ctor(int x, int y, int z)
		{
			// The components are passed through without casting or range checks, unlike the
			// ushort-based wrappers.
			_theObject = new Leadtools.ColorConversion.IccXyzNumber(x, y, z);
		}

		int IIccXyzNumber.Z
		{
			get
			{
				return _theObject.Z;
			}
			set
			{
				// The setters write into the wrapped library object, so later reads and ToString
				// see the change.
				_theObject.Z = value;
			}
		}

		int IIccXyzNumber.Y
		{
			get
			{
				return _theObject.Y;
			}
			set
			{
				_theObject.Y = value;
			}
		}

		int IIccXyzNumber.X
		{
			get
			{
				return _theObject.X;
			}
			set
			{
				_theObject.X = value;
			}
		}

		IccXyzNumber IIccXyzNumber.Empty
		{
			get
			{
				// Builds a new wrapper around the library's Empty value and ignores this instance.
				return new IccXyzNumber(Leadtools.ColorConversion.IccXyzNumber.Empty);
			}
		}

		string IIccXyzNumber.ToString()
		{
			return _theObject.ToString();
		}


		#endregion
	}
}
