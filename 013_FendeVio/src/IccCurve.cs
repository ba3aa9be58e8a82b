/*
 * Wraps a Leadtools ColorConversion ICC curve for COM clients and exposes its ushort Data array
 * through an index property. Setting DataCount replaces that array with a zero-filled one of the
 * new length. Ctor then builds a fresh library curve from whatever array the wrapped curve holds
 * at that moment.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.Crv")]
	public class IccCurve : ObjectSafety, IIccCurve
	{
		#region Private properties and variables

		/// <summary>
		/// Starts from a library curve built with its parameterless constructor, so a wrapper made
		/// by the public constructor already has an object to read and resize.
		/// </summary>
		Leadtools.ColorConversion.IccCurve _theObject = new Leadtools.ColorConversion.IccCurve();

		#endregion

		#region Public constructors
		
		public IccCurve()
		{
		}

		#endregion

		#region Internal constructors

		/// <summary>
		/// A cast of null succeeds and leaves the field null; any other type throws
		/// InvalidCastException.
		/// </summary>
		internal IccCurve(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccCurve)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccCurve)value;
			}
		}
		
		#endregion
		
		#region IIccCurve Members

		void IIccCurve.Ctor()
		{
			try
			{
				// Ctor reads the current Data, so DataCount should be set before it is called. Any
				// failure is rethrown as an ArgumentException that keeps only the message.
				_theObject = new Leadtools.ColorConversion.IccCurve(_theObject.Data);
			}
			catch(Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		IInt32IndexProperty IIccCurve.Data
		{
			get
			{
				try
				{
					// A null array is returned as null rather than as a wrapper around null.
					if (_theObject.Data == null)
						return null;

					return new Int32IndexProperty(_theObject.Data);
				}
				catch(Exception ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}

		int IIccCurve.DataCount
		{
			get
			{
				// Unlike the Data getter, this reads Length directly and needs a non-null array.
				return _theObject.Data.Length;
			}
			set
			{
				// Earlier values are lost. For example, 256 gives 256 zeros, and a negative count
				// throws OverflowException.
				_theObject.Data = new ushort[value];
			}
		}

		IccCurve IIccCurve.Empty
		{
			get
			{
				return new IccCurve(Leadtools.ColorConversion.IccCurve.Empty);
			}
		}

		string IIccCurve.ToString()
		{
			return _theObject.ToString();
		}


		#endregion
	}
}
