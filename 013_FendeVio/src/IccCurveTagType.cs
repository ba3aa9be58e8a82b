/*
 * Wraps a Leadtools ICC curve tag type for COM. Ctor and the Curve setter unwrap an IccCurve
 * through its TheObject. The Curve getter wraps the library's current curve in a new IccCurve on
 * each read. IccTagTypeBase offers the same library object seen as the base tag type.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.CrvTag")]
	public class IccCurveTagType : ObjectSafety, IIccCurveTagType
	{
		#region Private properties and variables

		Leadtools.ColorConversion.IccCurveTagType _theObject = null;

		#endregion

		#region Public constructors
		
		public IccCurveTagType()
		{
			_theObject = new Leadtools.ColorConversion.IccCurveTagType();
		}

		#endregion

		#region Internal constructors

		internal IccCurveTagType(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccCurveTagType)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccCurveTagType)value;
			}
		}
		
		#endregion
		
		#region IIccCurveTagType Members

		void IIccCurveTagType.Ctor(IccCurve curve)
		{
			// Replaces the object made by the public constructor; a null curve throws
			// NullReferenceException when TheObject is read.
			_theObject = new Leadtools.ColorConversion.IccCurveTagType((Leadtools.ColorConversion.IccCurve)curve.TheObject);
		}

		IccCurve IIccCurveTagType.Curve
		{
			get
			{
				// Each read builds a new wrapper, so two reads are different COM objects.
				return new IccCurve(_theObject.Curve);
			}
			set
			{
				_theObject.Curve = (Leadtools.ColorConversion.IccCurve)value.TheObject;
			}
		}

		string IIccCurveTagType.ToString()
		{
			return _theObject.ToString();
		}

		IIccTagTypeBase IIccCurveTagType.IccTagTypeBase
		{
			get
			{
				// Returns null instead of wrapping a missing object.
				if (TheObject == null)
					return null;

				return new IccTagTypeBase(TheObject);
			}
		}

		#endregion
	}
}
