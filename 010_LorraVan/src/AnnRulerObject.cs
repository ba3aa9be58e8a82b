/*
 * Exposes a native ruler annotation to COM. The measurement unit, tick marks, gauge, length
 * display, precision and resolution settings are each read from or written to the held native
 * object. Enums convert by integer cast, and lengths, points and rectangles convert through their
 * wrapper types. The native object comes from the public constructor or is adopted through the
 * internal constructor or the TheObject setter. GetRulerLength differs from the rest: it calls a
 * static native method and needs no held object.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using RalteRex; // VALNODEXCsInterop: the core wrapper (019)
using System.Windows.Forms;
using Leadtools;
using Leadtools.WinForms;
using SytaRio;
using PelbeTix; // VALNODEXRasterCodecsInterop: the codecs wrapper (012)
using Leadtools.Annotations;
using Leadtools.Codecs;
namespace LorraVan
{
	/// <summary>
	/// Represents a <see cref="AnnLineObject"/> with measurement properties and automatic rotation.
	/// </summary>
	[ComVisible(true), Guid(ClassesGuids.AnnRulerObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnRulerObj")]
	public class AnnRulerObject : ObjectSafety, IAnnRulerObject
	{
		/// <summary>
		/// Every instance member dereferences this field, so it must be non-null for all members
		/// except GetRulerLength and AnnLineObject.
		/// </summary>
		private Leadtools.Annotations.AnnRulerObject _theObject;
		/// <summary>
		/// Constructs a new instance of the <see cref="AnnRulerObject"/> class.
		/// </summary>
		public AnnRulerObject()
		{
			this._theObject = new Leadtools.Annotations.AnnRulerObject();
		}

		internal AnnRulerObject(object theObject)
		{
			// The explicit cast throws InvalidCastException for a native object of another type;
			// null passes through.
			this._theObject = (Leadtools.Annotations.AnnRulerObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnRulerObject)value; }
		}

		//AnnRulerObject
		bool IAnnRulerObject.RulerImplemented
		{
			get{ return this._theObject.RulerImplemented; }
		}

		AnnUnit IAnnRulerObject.MeasurementUnit
		{
			get{ return (LorraVan.AnnUnit)this._theObject.MeasurementUnit; }
			// For example, a unit with underlying value 3 is stored as the native unit with value
			// 3. The two enums must keep matching values for the mapping to hold.
			set{ this._theObject.MeasurementUnit = (Leadtools.Annotations.AnnUnit)value; }
		}

		string IAnnRulerObject.UnitAbbreviation
		{
			get{ return this._theObject.UnitAbbreviation; }
			set{ this._theObject.UnitAbbreviation = value; }
		}

		AnnLength IAnnRulerObject.TickMarksLength
		{
			get{ return new AnnLength(this._theObject.TickMarksLength); }
			// The setter reads value.TheObject first, so null throws NullReferenceException. The
			// getter returns a new AnnLength on each read.
			set{ this._theObject.TickMarksLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnRulerObject.ShowTickMarks
		{
			get{ return this._theObject.ShowTickMarks; }
			set{ this._theObject.ShowTickMarks = value; }
		}

		AnnLength IAnnRulerObject.GaugeLength
		{
			get{ return new AnnLength(this._theObject.GaugeLength); }
			set{ this._theObject.GaugeLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnRulerObject.ShowGauge
		{
			get{ return this._theObject.ShowGauge; }
			set{ this._theObject.ShowGauge = value; }
		}

		bool IAnnRulerObject.ShowLength
		{
			get{ return this._theObject.ShowLength; }
			set{ this._theObject.ShowLength = value; }
		}

		int IAnnRulerObject.Precision
		{
			get{ return this._theObject.Precision; }
			set{ this._theObject.Precision = value; }
		}

		float IAnnRulerObject.DpiX
		{
			// DpiX and DpiY pass straight through with no checks here; any range rule belongs to
			// the native object.
			get{ return this._theObject.DpiX; }
			set{ this._theObject.DpiX = value; }
		}

		float IAnnRulerObject.DpiY
		{
			get{ return this._theObject.DpiY; }
			set{ this._theObject.DpiY = value; }
		}

		// AnnObject
		AnnTransformObjectMode IAnnRulerObject.TransformObjectMode
		{
			get{ return (LorraVan.AnnTransformObjectMode)this._theObject.TransformObjectMode; }
		}

		AnnRectangle IAnnRulerObject.BoundingRectangle
		{
			get{ return new AnnRectangle(this._theObject.BoundingRectangle); }
		}

		int IAnnRulerObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		AnnRulerObject IAnnRulerObject.Clone()
		{
			// The internal constructor casts the untyped native clone back to the ruler type.
			return new AnnRulerObject(this._theObject.Clone());
		}

		AnnLength IAnnRulerObject.GetRulerLength(AnnPoint startPoint, AnnPoint endPoint, AnnUnit measurementUnit, AnnUnitConverter converter)
		{
			// This computation does not depend on _theObject. Both points are unwrapped directly,
			// so a null point throws NullReferenceException, while a null converter is passed down
			// as null. The native length result is wrapped in a new AnnLength.
			return new AnnLength(Leadtools.Annotations.AnnRulerObject.GetRulerLength((Leadtools.Annotations.AnnPoint)startPoint.TheObject, (Leadtools.Annotations.AnnPoint)endPoint.TheObject, (Leadtools.Annotations.AnnUnit)measurementUnit, (converter != null) ? (Leadtools.Annotations.AnnUnitConverter)converter.TheObject : null));			
		}

		/// <summary>
		/// Returns the <see cref="AnnLineObject" /> portion of this object.
		/// </summary>
		IAnnLineObject IAnnRulerObject.AnnLineObject
		{
			[ComVisible(false)]
			get
			{
				// Returns null when no native object is held. Otherwise each read returns a new
				// AnnLineObject wrapper over the same native ruler.
				if (this.TheObject == null)
					return null;

				return new AnnLineObject(this.TheObject);
			}
		}
	}
}
