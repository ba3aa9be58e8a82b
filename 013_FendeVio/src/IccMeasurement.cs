/*
 * Wraps the library's ICC measurement record for COM clients: observer, backing, geometry, flare
 * and illuminant. The public constructor sets nothing, so the held record stays at its default
 * until Ctor or the internal constructor assigns one. The properties then read and write that
 * record. Enum values move between the FendeVio and library enums by plain casts, and the backing
 * value crosses over by unwrapping or wrapping an IccXyzNumber.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccMeasurement" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510BB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.Measurement")]
	public class IccMeasurement : RalteRex.ObjectSafety, FendeVio.IIccMeasurement
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccMeasurement _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		/// <summary>
		/// Leaves _theObject at its default value, unlike the lookup table and named colour
		/// wrappers, which start from the library's Empty value; Ctor is the way to set it up.
		/// </summary>
		public IccMeasurement()
		{

		}
		internal IccMeasurement(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccMeasurement)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccMeasurement)value;
			}
		}
		#endregion

		#region ILeadtoolsmeasurement Members

		void FendeVio.IIccMeasurement.Ctor(FendeVio.IccStandardObserverType standardObserver, FendeVio.IccXyzNumber backing, FendeVio.IccMeasurementGeometryType geometry, FendeVio.IccMeasurementFlareType flare, FendeVio.IccStandardIlluminantType illuminant)
		{
			// Each enum is cast by its numeric value with no range check, so an out-of-range
			// FendeVio value reaches the library as is; a null backing throws
			// NullReferenceException when TheObject is read.
			_theObject = new Leadtools.ColorConversion.IccMeasurement((Leadtools.ColorConversion.IccStandardObserverType)standardObserver, (Leadtools.ColorConversion.IccXyzNumber)backing.TheObject, (Leadtools.ColorConversion.IccMeasurementGeometryType)geometry, (Leadtools.ColorConversion.IccMeasurementFlareType)flare, (Leadtools.ColorConversion.IccStandardIlluminantType)illuminant);
		}

		FendeVio.IccStandardIlluminantType FendeVio.IIccMeasurement.Illuminant
		{
			get
			{ return (FendeVio.IccStandardIlluminantType)_theObject.Illuminant; }
			set
			{ _theObject.Illuminant = (Leadtools.ColorConversion.IccStandardIlluminantType)value; }
		}

		FendeVio.IccMeasurementFlareType FendeVio.IIccMeasurement.Flare
		{
			get
			{ return (FendeVio.IccMeasurementFlareType)_theObject.Flare; }
			set
			{ _theObject.Flare = (Leadtools.ColorConversion.IccMeasurementFlareType)value; }
		}

		FendeVio.IccMeasurementGeometryType FendeVio.IIccMeasurement.Geometry
		{
			get
			{ return (FendeVio.IccMeasurementGeometryType)_theObject.Geometry; }
			set
			{ _theObject.Geometry = (Leadtools.ColorConversion.IccMeasurementGeometryType)value; }
		}

		FendeVio.IccXyzNumber FendeVio.IIccMeasurement.Backing
		{
			// Returns a new IccXyzNumber wrapper around the record's backing value on each read.
			get
			{ return new IccXyzNumber(_theObject.Backing); }
			set
			{ _theObject.Backing = (Leadtools.ColorConversion.IccXyzNumber)value.TheObject; }
		}

		FendeVio.IccStandardObserverType FendeVio.IIccMeasurement.StandardObserver
		{
			get
			{ return (FendeVio.IccStandardObserverType)_theObject.StandardObserver; }
			set
			{ _theObject.StandardObserver = (Leadtools.ColorConversion.IccStandardObserverType)value; }
		}

		FendeVio.IccMeasurement FendeVio.IIccMeasurement.Empty
		{
			get
			{
				// Wraps the library's Empty measurement in a new wrapper on each read, leaving
				// this instance unchanged.
				return new FendeVio.IccMeasurement(Leadtools.ColorConversion.IccMeasurement.Empty);
			}
		}

		/// <summary>
		/// Explicit interface member, reached only through the interface.
		/// </summary>
		string FendeVio.IIccMeasurement.ToString()
		{
			return _theObject.ToString();

		}

		#endregion
	}
}
