/*
 * Exposes a native protractor annotation to COM. Ruler settings, the three points that define the
 * angle, angle display options and the location save and restore calls are each forwarded one to
 * one to the held native object. Enums cross the boundary as casts by integer value. Points and
 * lengths cross through wrapper types: their TheObject carries the native value inward, and their
 * constructors wrap native values on the way out. The native object is created by the public
 * constructor or adopted through the internal constructor or the TheObject setter, and every
 * member except AnnObject dereferences it, so it must be set before those calls.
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
	/// Represents an <see cref="AnnObject" /> drawn as a protractor or angle-measuring tool.
	/// </summary>
	/// <seealso cref="IAnnProtractorObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnProtractorObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnProtractorObj")]
	public class AnnProtractorObject : ObjectSafety, IAnnProtractorObject
	{
		/// <summary>
		/// Every member shares this field, so replacing it through the TheObject setter sends all
		/// later calls to the new native object.
		/// </summary>
		private Leadtools.Annotations.AnnProtractorObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnProtractorObject"/> class.
		/// </summary>
		public AnnProtractorObject()
		{
			this._theObject = new Leadtools.Annotations.AnnProtractorObject();
		}

		internal AnnProtractorObject(object theObject)
		{
			// Throws InvalidCastException if given a native object of another type. Null is
			// accepted and leaves the wrapper empty.
			this._theObject = (Leadtools.Annotations.AnnProtractorObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnProtractorObject)value; }
		}

		//AnnRulerObject
		bool IAnnProtractorObject.RulerImplemented
		{
			get{ return this._theObject.RulerImplemented; }
		}

		AnnUnit IAnnProtractorObject.MeasurementUnit
		{
			get{ return (LorraVan.AnnUnit)this._theObject.MeasurementUnit; }
			set{ this._theObject.MeasurementUnit = (Leadtools.Annotations.AnnUnit)value; }
		}

		string IAnnProtractorObject.UnitAbbreviation
		{
			get{ return this._theObject.UnitAbbreviation; }
			set{ this._theObject.UnitAbbreviation = value; }
		}

		AnnLength IAnnProtractorObject.TickMarksLength
		{
			get{ return new AnnLength(this._theObject.TickMarksLength); }
			set{ this._theObject.TickMarksLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnProtractorObject.ShowTickMarks
		{
			get{ return this._theObject.ShowTickMarks; }
			set{ this._theObject.ShowTickMarks = value; }
		}

		AnnLength IAnnProtractorObject.GaugeLength
		{
			get{ return new AnnLength(this._theObject.GaugeLength); }
			set{ this._theObject.GaugeLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnProtractorObject.ShowGauge
		{
			get{ return this._theObject.ShowGauge; }
			set{ this._theObject.ShowGauge = value; }
		}

		bool IAnnProtractorObject.ShowLength
		{
			get{ return this._theObject.ShowLength; }
			set{ this._theObject.ShowLength = value; }
		}

		int IAnnProtractorObject.Precision
		{
			get{ return this._theObject.Precision; }
			set{ this._theObject.Precision = value; }
		}
	
		float IAnnProtractorObject.DpiX
		{
			get{ return this._theObject.DpiX; }
			set{ this._theObject.DpiX = value; }
		}

		float IAnnProtractorObject.DpiY
		{
			get{ return this._theObject.DpiY; }
			set{ this._theObject.DpiY = value; }
		}

		//AnnProtractorObject
		AnnPoint IAnnProtractorObject.CenterPoint
		{
			// The getter wraps the native point in a new AnnPoint on each read. The setter unwraps
			// value.TheObject, so a null point throws NullReferenceException; FirstPoint and
			// SecondPoint work the same way.
			get{ return new AnnPoint(this._theObject.CenterPoint); }
			set{ this._theObject.CenterPoint = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		AnnPoint IAnnProtractorObject.FirstPoint
		{
			get{ return new AnnPoint(this._theObject.FirstPoint); }
			set{ this._theObject.FirstPoint = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		AnnPoint IAnnProtractorObject.SecondPoint
		{
			get{ return new AnnPoint(this._theObject.SecondPoint); }
			set{ this._theObject.SecondPoint = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		bool IAnnProtractorObject.ProtractorImplemented
		{
			get{ return this._theObject.ProtractorImplemented;}
		}

		bool IAnnProtractorObject.Acute
		{
			get{ return this._theObject.Acute; }
			set{ this._theObject.Acute = value; }
		}

		AnnAngularUnit IAnnProtractorObject.AngularUnit
		{
			// Casts go both ways by integer value. For example, a unit whose underlying value is 1
			// maps to the native member with value 1. A value that matches no member passes
			// through unchanged rather than failing here.
			get{ return (LorraVan.AnnAngularUnit)this._theObject.AngularUnit; }
			set{ this._theObject.AngularUnit = (Leadtools.Annotations.AnnAngularUnit)value; }
		}

		string IAnnProtractorObject.AngularUnitAbbreviation
		{
			get{ return this._theObject.AngularUnitAbbreviation; }
			set{ this._theObject.AngularUnitAbbreviation = value; }
		}

		bool IAnnProtractorObject.ShowAngle
		{
			get{ return this._theObject.ShowAngle; }
			set{ this._theObject.ShowAngle = value;}
		}

		int IAnnProtractorObject.AnglePrecision
		{
			get{ return this._theObject.AnglePrecision; }
			set{ this._theObject.AnglePrecision = value; }
		}

		AnnLength IAnnProtractorObject.ArcRadius
		{
			get{ return new AnnLength(this._theObject.ArcRadius); }
			set{ this._theObject.ArcRadius = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

	
		//AnnObject
		AnnTransformObjectMode IAnnProtractorObject.TransformObjectMode
		{
			get{ return (LorraVan.AnnTransformObjectMode)this._theObject.TransformObjectMode; }
		}

		AnnRectangle IAnnProtractorObject.BoundingRectangle
		{
			get{ return new AnnRectangle(this._theObject.BoundingRectangle); }
		}

		int IAnnProtractorObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		float IAnnProtractorObject.ProtractorAngle
		{
			// The explicit cast hands the native angle to the interface as a float, so any
			// precision beyond float is lost if the native value is wider.
			get{ return (float)this._theObject.ProtractorAngle; }
		}
	
		AnnPoint IAnnProtractorObject.Origin
		{
			get{ return new AnnPoint(this._theObject.Origin); }
		}

		/// <summary>
		/// Returns the concrete class rather than the interface. The internal constructor casts the
		/// untyped native clone back to the protractor type.
		/// </summary>
		AnnProtractorObject IAnnProtractorObject.Clone()
		{
			return new AnnProtractorObject(this._theObject.Clone());
		}

		void IAnnProtractorObject.ResetRotatePoints()
		{
			this._theObject.ResetRotatePoints();
		}

		/// <summary>
		/// This is a pure pass-through. Any state kept between SaveOriginalLocation and
		/// RestoreOriginalLocation lives in the native object, so callers must pair the two calls
		/// as that object requires.
		/// </summary>
		void IAnnProtractorObject.SaveOriginalLocation()
		{
			this._theObject.SaveOriginalLocation();
		}

		void IAnnProtractorObject.RestoreOriginalLocation()
		{
			this._theObject.RestoreOriginalLocation();
		}

		/// <summary>
		/// Returns the <see cref="IAnnObject"/> portion of this object.
		/// </summary>

		IAnnObject IAnnProtractorObject.AnnObject
		{
			[ComVisible(false)]
			get
			{
				// Returns null when no native object is held. Otherwise each read gives a new
				// AnnObject wrapper over the same native object.
				if (this.TheObject == null)
					return null;

				return new AnnObject(this.TheObject);
			}
		}
	}
}
