/*
 * Wraps the library's ICC parametric curve for COM clients: a function type, an int parameter
 * array and a reserved byte array that has no setter. The parameter array is sized through
 * ParametersCount and filled through Parameters, after which Ctor rebuilds the curve from the
 * function type and those parameters. Function types move between the FendeVio and library enums
 * by plain casts.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccParametricCurve" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.Parametrurve")]
	public class IccParametricCurve : RalteRex.ObjectSafety, FendeVio.IIccParametricCurve
	{
		#region Private variables/Properties

		/// <summary>
		/// Wrapped library curve; the public constructor starts it from the library's Empty curve.
		/// </summary>
		private Leadtools.ColorConversion.IccParametricCurve _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccParametricCurve()
		{
			_theObject = Leadtools.ColorConversion.IccParametricCurve.Empty;
		}
		internal IccParametricCurve(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccParametricCurve)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccParametricCurve)value;
			}
		}
		#endregion

		#region ILeadtoolsparmtrCrv Members

		void FendeVio.IIccParametricCurve.Ctor(FendeVio.IccFunctionsType functionType)
		{
			// The parameter array is read from the old curve before the field is replaced; the
			// function type is cast by value, so an out-of-range number passes through unchecked.
			_theObject = new Leadtools.ColorConversion.IccParametricCurve((Leadtools.ColorConversion.IccFunctionsType)functionType, _theObject.Parameters);
		}

		RalteRex.IInt32IndexProperty FendeVio.IIccParametricCurve.Parameters
		{
			get
			{
				if (_theObject.Parameters == null)
				{
					return null;
				}

				// A wrapper around the array held now, so fetch it again after ParametersCount is
				// set; null when the curve has no parameter array.
				return new Int32IndexProperty(_theObject.Parameters);
			}
		}

		int FendeVio.IIccParametricCurve.ParametersCount
		{
			get
			{
				return (_theObject.Parameters).Length;
			}
			set
			{
				// Replaces the array with value zeros, e.g. 4 gives four zero parameters; negative
				// values throw OverflowException.
				_theObject.Parameters = new int[value];
			}
		}


		RalteRex.IByteIndexProperty FendeVio.IIccParametricCurve.Reserved
		{
			get
			{
				if (_theObject.Reserved == null)
				{
					return null;
				}

				return new ByteIndexProperty(_theObject.Reserved);
			}
		}

		/// <summary>
		/// Getter only, unlike the other counts, and it throws NullReferenceException if Reserved
		/// is missing.
		/// </summary>
		int FendeVio.IIccParametricCurve.ReservedCount
		{
			get
			{
				return (_theObject.Reserved).Length;
			}
		}

		FendeVio.IccFunctionsType FendeVio.IIccParametricCurve.FunctionType
		{
			get
			{ return (FendeVio.IccFunctionsType)_theObject.FunctionType; }
			set
			{ _theObject.FunctionType = (Leadtools.ColorConversion.IccFunctionsType)value; }
		}

		FendeVio.IccParametricCurve FendeVio.IIccParametricCurve.Empty
		{
			get
			{
				// Wraps the library's Empty curve in a new wrapper on each read.
				return new FendeVio.IccParametricCurve(Leadtools.ColorConversion.IccParametricCurve.Empty);
			}
		}

		string FendeVio.IIccParametricCurve.ToString()
		{
			return _theObject.ToString();

		}

		#endregion
	}
}
