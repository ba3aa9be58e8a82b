/*
 * Wraps the library's measurement tag for COM clients around one library tag object. Ctor and the
 * Measurement setter pass in the library record held by a FendeVio.IccMeasurement. The getter
 * wraps the tag's record in a new FendeVio.IccMeasurement, and IccTagTypeBase exposes the tag
 * through IIccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccMeasurementTagType" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510BC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.MesrmntTag")]
	public class IccMeasurementTagType : RalteRex.ObjectSafety, FendeVio.IIccMeasurementTagType
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccMeasurementTagType _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccMeasurementTagType()
		{
			_theObject = new Leadtools.ColorConversion.IccMeasurementTagType();
		}
		internal IccMeasurementTagType(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccMeasurementTagType)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccMeasurementTagType)value;
			}
		}
		#endregion

		#region ILeadtoolsIccMeasurementTagType Members

		void FendeVio.IIccMeasurementTagType.Ctor(FendeVio.IccMeasurement measurement)
		{
			// measurement.TheObject is cast and handed straight to the library tag, so a wrapper
			// whose Ctor was never called passes its default record; null throws
			// NullReferenceException.
			_theObject = new Leadtools.ColorConversion.IccMeasurementTagType((Leadtools.ColorConversion.IccMeasurement)measurement.TheObject);
		}


		FendeVio.IccMeasurement FendeVio.IIccMeasurementTagType.Measurement
		{
			get
			{
				// Each read wraps the tag's current record in a new wrapper.
				return new FendeVio.IccMeasurement(_theObject.Measurement);
			}
			set
			{
				_theObject.Measurement = (Leadtools.ColorConversion.IccMeasurement)value.TheObject;
			}
		}

		string FendeVio.IIccMeasurementTagType.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region ILeadtoolsIccMeasurementTagType Members


		FendeVio.IIccTagTypeBase FendeVio.IIccMeasurementTagType.IccTagTypeBase
		{
			get
			{
				// No null check here: a wrapper is always returned around TheObject.
				return new IccTagTypeBase(this.TheObject);
			}
		}

		#endregion
	}
}
