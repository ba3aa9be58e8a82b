/*
 * Wraps a native poly-ruler annotation so that COM clients can use it. Each interface member reads
 * or writes the same member on the held native object. Along the way it converts between this
 * library's enums and wrapper types and the native ones. The held object comes either from the
 * public constructor, which creates a new native instance, or from the internal constructor and
 * the TheObject setter, which adopt one created elsewhere. All members are explicit interface
 * implementations, so callers reach them only through IAnnPolyRulerObject.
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
	/// Represents a <see cref="AnnPolylineObject"/> with measurement properties and automatic rotation.
	/// </summary>
	[ComVisible(true), Guid(ClassesGuids.AnnPolyRulerObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnPolyRulerObj")]
	public class AnnPolyRulerObject : ObjectSafety, IAnnPolyRulerObject
	{
		/// <summary>
		/// This field is the wrapper's only state, and every member delegates to it. It can be null
		/// only when null was passed to the internal constructor or the setter. In that case every
		/// member except AnnPolylineObject throws NullReferenceException.
		/// </summary>
		private Leadtools.Annotations.AnnPolyRulerObject _theObject;
		/// <summary>
		/// Constructs a new instance of the <see cref="AnnPolyRulerObject"/> class.
		/// </summary>
		public AnnPolyRulerObject()
		{
			this._theObject = new Leadtools.Annotations.AnnPolyRulerObject();
		}

		internal AnnPolyRulerObject(object theObject)
		{
			// The explicit cast throws InvalidCastException for a native object of any other type,
			// so the wrapper cannot hold a mismatched object. Null passes through the cast
			// unchanged.
			this._theObject = (Leadtools.Annotations.AnnPolyRulerObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnPolyRulerObject)value; }
		}
		// AnnPolyRulerObject
		bool IAnnPolyRulerObject.RulerImplemented
		{
			get{ return this._theObject.RulerImplemented; }
		}

		// AnnRuler
		AnnUnit IAnnPolyRulerObject.MeasurementUnit
		{
			// The enum is converted by its underlying integer value in both directions, so the two
			// AnnUnit enums must keep matching values.
			get{ return (LorraVan.AnnUnit)this._theObject.MeasurementUnit; }
			set{ this._theObject.MeasurementUnit = (Leadtools.Annotations.AnnUnit)value; }
		}

		string IAnnPolyRulerObject.UnitAbbreviation
		{
			get{ return this._theObject.UnitAbbreviation; }
			set{ this._theObject.UnitAbbreviation = value; }
		}

		AnnLength IAnnPolyRulerObject.TickMarksLength
		{
			get{ return new AnnLength(this._theObject.TickMarksLength); }
			// A null argument throws NullReferenceException here, because value.TheObject is read
			// before any check; GaugeLength below behaves the same way.
			set{ this._theObject.TickMarksLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnPolyRulerObject.ShowTickMarks
		{
			get{ return this._theObject.ShowTickMarks; }
			set{ this._theObject.ShowTickMarks = value; }
		}

		AnnLength IAnnPolyRulerObject.GaugeLength
		{
			get{ return new AnnLength(this._theObject.GaugeLength); }
			set{ this._theObject.GaugeLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnPolyRulerObject.ShowGauge
		{
			get{ return this._theObject.ShowGauge; }
			set{ this._theObject.ShowGauge = value; }
		}

		bool IAnnPolyRulerObject.ShowLength
		{
			get{ return this._theObject.ShowLength; }
			set{ this._theObject.ShowLength = value; }
		}

		int IAnnPolyRulerObject.Precision
		{
			get{ return this._theObject.Precision; }
			set{ this._theObject.Precision = value; }
		}

		float IAnnPolyRulerObject.DpiX
		{
			get{ return this._theObject.DpiX; }
			set{ this._theObject.DpiX = value; }
		}

		float IAnnPolyRulerObject.DpiY
		{
			get{ return this._theObject.DpiY; }
			set{ this._theObject.DpiY = value; }
		}

		// AnnObject
		AnnTransformObjectMode IAnnPolyRulerObject.TransformObjectMode
		{
			get{ return (LorraVan.AnnTransformObjectMode)this._theObject.TransformObjectMode; }
		}

		AnnRectangle IAnnPolyRulerObject.BoundingRectangle
		{
			get{ return new AnnRectangle(this._theObject.BoundingRectangle); }
		}

		int IAnnPolyRulerObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		//AnnPolyRulerObject  
		AnnPolyRulerObject IAnnPolyRulerObject.Clone()
		{
			// The native clone comes back untyped, and the internal constructor casts it back to
			// the poly-ruler type, giving a second wrapper around whatever object Clone returned.
			return new AnnPolyRulerObject(this._theObject.Clone());
		}

		/// <summary>
		/// Returns the <see cref="AnnPolylineObject" /> portion of this object.
		/// </summary>
		IAnnPolylineObject IAnnPolyRulerObject.AnnPolylineObject
		{
			[ComVisible(false)]
			get
			{
				// The null guard keeps this property usable on a wrapper that holds no native
				// object. Otherwise each read builds a new AnnPolylineObject over the same native
				// object, so two reads give two wrappers that share one native object.
				if (this.TheObject == null)
					return null;

				return new AnnPolylineObject(this.TheObject);
			}
		}
	}
}
