/*
 * Wraps the library's parametric curve tag for COM clients around one library tag object. Ctor and
 * the ParametricCurve setter take the library curve out of a FendeVio.IccParametricCurve through
 * TheObject. The getter wraps the tag's curve in a new FendeVio.IccParametricCurve, and
 * IccTagTypeBase exposes the tag through IIccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

namespace FendeVio
{
	/// <seealso cref="FendeVio.IIccParametricCurveTagType" />
	/// <seealso cref="RalteRex.ObjectSafety" />
	[ComVisible(true)]
	[Guid("016510C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.ParamcrvTag")]
	public class IccParametricCurveTagType : RalteRex.ObjectSafety, FendeVio.IIccParametricCurveTagType
	{
		#region Private variables/Properties

		private Leadtools.ColorConversion.IccParametricCurveTagType _theObject;
		#endregion

		#region Constructors/Destructors/Dispose
		public IccParametricCurveTagType()
		{
			_theObject = new Leadtools.ColorConversion.IccParametricCurveTagType();
		}
		internal IccParametricCurveTagType(Object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccParametricCurveTagType)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccParametricCurveTagType)value;
			}
		}
		#endregion

		#region ILeadtoolsparametriccurveTagType Members

		void FendeVio.IIccParametricCurveTagType.Ctor(FendeVio.IccParametricCurve parametricCurve)
		{
			// A null parametricCurve throws NullReferenceException when TheObject is read; any
			// other failure comes straight from the library constructor.
			_theObject = new Leadtools.ColorConversion.IccParametricCurveTagType((Leadtools.ColorConversion.IccParametricCurve)parametricCurve.TheObject);
		}


		FendeVio.IccParametricCurve FendeVio.IIccParametricCurveTagType.ParametricCurve
		{
			get
			{
				// Each read returns a new wrapper around the tag's current curve.
				return new FendeVio.IccParametricCurve(_theObject.ParametricCurve);
			}
			set
			{
				_theObject.ParametricCurve = (Leadtools.ColorConversion.IccParametricCurve)value.TheObject;
			}
		}

		string FendeVio.IIccParametricCurveTagType.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region ILeadtoolsparametriccurveTagType Members


		FendeVio.IIccTagTypeBase FendeVio.IIccParametricCurveTagType.IccTagTypeBase
		{
			get
			{
				// Returns null instead of a wrapper when the virtual TheObject property gives
				// null.
				if (TheObject == null)
				{
					return null;
				}

				return new IccTagTypeBase(this.TheObject);
			}
		}

		#endregion
	}
}
