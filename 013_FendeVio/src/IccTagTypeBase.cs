/*
 * Exposes Leadtools ICC tag-type information to COM. The type signature constants defined on the
 * library base class are static. COM interfaces carry only instance members, so each constant is
 * returned from an instance property here. Per-tag data, namely the reserved bytes and the tag's
 * own signature, comes from the wrapped library object. CreateObject builds a tag object from a
 * signature through the library factory. The curve and data tag wrappers hand out this class as
 * their base-type view, wrapping their own library object.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510AD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.TagBase")]
	public class IccTagTypeBase : ObjectSafety, IIccTagTypeBase
	{
		#region Private properties and variables

		/// <summary>
		/// Null after the public constructor. The signature constants still work because they
		/// ignore this field, but BaseReserved, BaseReservedCount, TagTypeSignature and ToString
		/// need a wrapped object.
		/// </summary>
		Leadtools.ColorConversion.IccTagTypeBase _theObject = null;

		#endregion

		#region Public constructors
		
		public IccTagTypeBase()
		{
		}

		#endregion

		#region Internal constructors

		internal IccTagTypeBase(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccTagTypeBase)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccTagTypeBase)value;
			}
		}
		
		#endregion

		#region IIccTagTypeBase Members

		/// <summary>
		/// Each constant property from here through XyzTypeSignature returns the library's static
		/// value unchanged. They can be read from a bare wrapper and are meant for comparison with
		/// TagTypeSignature.
		/// </summary>
		int IIccTagTypeBase.ChromaticityTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ChromaticityTypeSignature;
			}
		}

		int IIccTagTypeBase.ColorantOrderTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ColorantOrderTypeSignature;
			}
		}

		int IIccTagTypeBase.ColorantTableTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ColorantTableTypeSignature;
			}
		}

		int IIccTagTypeBase.CurveTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.CurveTypeSignature;
			}
		}

		int IIccTagTypeBase.DataTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.DataTypeSignature;
			}
		}

		int IIccTagTypeBase.DateTimeTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.DateTimeTypeSignature;
			}
		}

		int IIccTagTypeBase.Lut16TypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.Lut16TypeSignature;
			}
		}

		int IIccTagTypeBase.Lut8TypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.Lut8TypeSignature;
			}
		}

		int IIccTagTypeBase.LutAtoBTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.LutAtoBTypeSignature;
			}
		}

		int IIccTagTypeBase.LutBtoATypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.LutBtoATypeSignature;
			}
		}

		int IIccTagTypeBase.MeasurementTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.MeasurementTypeSignature;
			}
		}

		int IIccTagTypeBase.MultiLocalizedUnicodeTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.MultiLocalizedUnicodeTypeSignature;
			}
		}

		int IIccTagTypeBase.NamedColor2TypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.NamedColor2TypeSignature;
			}
		}

		int IIccTagTypeBase.ParametricCurveTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ParametricCurveTypeSignature;
			}
		}

		int IIccTagTypeBase.ProfileSequenceDescTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ProfileSequenceDescTypeSignature;
			}
		}

		int IIccTagTypeBase.ResponseCurveSet16TypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ResponseCurveSet16TypeSignature;
			}
		}

		/// <summary>
		/// The fixed-point and integer array signatures follow the same pattern; no conversion of
		/// the value is done here.
		/// </summary>
		int IIccTagTypeBase.S15Fixed16ArrayTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.S15Fixed16ArrayTypeSignature;
			}
		}

		int IIccTagTypeBase.SignatureTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.SignatureTypeSignature;
			}
		}

		int IIccTagTypeBase.TextTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.TextTypeSignature;
			}
		}

		int IIccTagTypeBase.U16Fixed16ArrayTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.U16Fixed16ArrayTypeSignature;
			}
		}

		int IIccTagTypeBase.UInt16ArrayTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.UInt16ArrayTypeSignature;
			}
		}

		int IIccTagTypeBase.UInt32ArrayTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.UInt32ArrayTypeSignature;
			}
		}

		int IIccTagTypeBase.UInt64ArrayTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.UInt64ArrayTypeSignature;
			}
		}

		int IIccTagTypeBase.UInt8ArrayTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.UInt8ArrayTypeSignature;
			}
		}

		int IIccTagTypeBase.ViewingConditionsTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.ViewingConditionsTypeSignature;
			}
		}

		int IIccTagTypeBase.XyzTypeSignature
		{
			get
			{
				return Leadtools.ColorConversion.IccTagTypeBase.XyzTypeSignature;
			}
		}

		/// <summary>
		/// A missing reserved array yields null rather than a wrapper.
		/// </summary>
		IReadonlyByteIndexProperty IIccTagTypeBase.BaseReserved
		{
			get
			{
				if (_theObject.BaseReserved == null)
					return null;

				// The array is wrapped in the read-only index type, and the interface declares no
				// setter for BaseReserved.
				return new ReadonlyByteIndexProperty(_theObject.BaseReserved);
			}
		}

		int IIccTagTypeBase.BaseReservedCount
		{
			get
			{
				// Unlike BaseReserved, there is no null check, so this needs a non-null array.
				return _theObject.BaseReserved.Length;
			}
		}

		int IIccTagTypeBase.TagTypeSignature
		{
			get
			{
				// Read from the wrapped instance, so it tells which concrete tag type the object
				// is; compare it against the constants above.
				return _theObject.TagTypeSignature;
			}
		}

		IccTagTypeBase IIccTagTypeBase.CreateObject(int tagTypeSignature)
		{
			// Calls the static library factory and never uses this instance's object, so it can be
			// called on a bare wrapper.
			Leadtools.ColorConversion.IccTagTypeBase result = Leadtools.ColorConversion.IccTagTypeBase.CreateObject(tagTypeSignature);
			// A null result from the factory is passed back as null instead of as an empty
			// wrapper.
			if (result == null)
				return null;

			// The new wrapper holds the factory's object typed as the base class.
			return new IccTagTypeBase(result);
		}

		string IIccTagTypeBase.ToString()
		{
			// Delegates to the wrapped object and needs one to be present.
			return _theObject.ToString();
		}

		#endregion
	}
}
