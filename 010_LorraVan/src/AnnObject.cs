/*
 * Exposes a toolkit annotation object to COM by holding one toolkit instance in _theObject and
 * forwarding each interface member to it. Values are converted at the boundary in both directions.
 * Incoming wrapper arguments are unwrapped through their TheObject property and cast to toolkit
 * types. Outgoing toolkit values are wrapped in a new wrapper on each read, so two reads give two
 * distinct wrappers over the same toolkit value, and a nullable result comes back as null rather
 * than as a wrapper around null. GetObjectType and the Get...Object methods let a COM caller,
 * which cannot cast, reach the specific wrapper that matches the object it holds.
 */
using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// COM wrapper around a toolkit annotation object.
	/// </summary>
	[ComVisible(true)]
	[ProgId("JalraVia.AnnObj")]
	[Guid("01651041-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnObject : RalteRex.ObjectSafety, IAnnObject
	{
		/// <summary>
		/// The toolkit object that every member reads or changes. The public constructor leaves it
		/// null, so it must be supplied through the internal constructor or the TheObject setter
		/// before the forwarding members are used.
		/// </summary>
		private Leadtools.Annotations.AnnObject _theObject;

		/// <summary>
		/// Parameterless constructor, which COM activation through the ProgId needs; it creates no
		/// toolkit object.
		/// </summary>
		public AnnObject()
		{
		}

		/// <summary>
		/// Wraps the given toolkit object itself, so changes made through this wrapper are seen by
		/// every other holder of that object. The cast throws InvalidCastException for anything
		/// that is not a toolkit AnnObject, while null passes through.
		/// </summary>
		internal AnnObject(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnObject)theObject;
		}

		/// <summary>
		/// Gets the wrapped toolkit object.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			// Applies the same cast as the internal constructor, so only toolkit annotation
			// objects or null can be stored.
			internal set { _theObject = (Leadtools.Annotations.AnnObject)value; }
		}

		/// <summary>
		/// Both hit-test strings are constants that need no wrapped object; a caller compares them
		/// with the text that HitTest returns.
		/// </summary>
		string IAnnObject.DefaultHitTestValue
		{
			get { return "Body"; }
		}

		string IAnnObject.NameHitTestValue
		{
			get { return "Name"; }
		}

		int IAnnObject.GripperDistance
		{
			get { return _theObject.GripperDistance; }
			set { _theObject.GripperDistance = value; }
		}

		AnnContainer IAnnObject.Container
		{
			get
			{
				// The null check keeps COM from receiving a wrapper around a null container. The
				// setter mirrors this and stores null when it is given null.
				if (_theObject.Container == null)
					return null;
				return new AnnContainer(_theObject.Container);
			}
			set { _theObject.Container = value == null ? null : (Leadtools.Annotations.AnnContainer)value.TheObject; }
		}

		AnnGroupObject IAnnObject.Group
		{
			get
			{
				if (_theObject.Group == null)
					return null;
				return new AnnGroupObject(_theObject.Group);
			}
			set { _theObject.Group = value == null ? null : (Leadtools.Annotations.AnnGroupObject)value.TheObject; }
		}

		string IAnnObject.Name
		{
			get { return _theObject.Name; }
			set { _theObject.Name = value; }
		}

		AnnPoint IAnnObject.NameOffset
		{
			get { return new AnnPoint(_theObject.NameOffset); }
			// The value must be non-null, because its TheObject is read without a check;
			// RotateCenter and RotateGripper follow the same rule.
			set { _theObject.NameOffset = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		RalteRex.RasterColor IAnnObject.NameForeColor
		{
			get
			{
				// The toolkit color is first built into a toolkit RasterColor and then wrapped in
				// the COM RasterColor. The setter reverses this through ToColor.
				Leadtools.RasterColor color = new Leadtools.RasterColor(_theObject.NameForeColor);
				return new RalteRex.RasterColor(color);
			}
			set { _theObject.NameForeColor = value.ToColor(); }
		}

		RalteRex.RasterColor IAnnObject.NameBackColor
		{
			get
			{
				Leadtools.RasterColor color = new Leadtools.RasterColor(_theObject.NameBackColor);
				return new RalteRex.RasterColor(color);
			}
			set { _theObject.NameBackColor = value.ToColor(); }
		}

		AnnFont IAnnObject.NameFont
		{
			get
			{
				if (_theObject.NameFont == null)
					return null;
				return new AnnFont(_theObject.NameFont);
			}
			set { _theObject.NameFont = value == null ? null : (Leadtools.Annotations.AnnFont)value.TheObject; }
		}

		bool IAnnObject.NameVisible
		{
			get { return _theObject.NameVisible; }
			set { _theObject.NameVisible = value; }
		}

		bool IAnnObject.NameRestrict
		{
			get { return _theObject.NameRestrict; }
			set { _theObject.NameRestrict = value; }
		}

		string IAnnObject.Hyperlink
		{
			get { return _theObject.Hyperlink; }
			set { _theObject.Hyperlink = value; }
		}

		bool IAnnObject.Visible
		{
			get { return _theObject.Visible; }
			set { _theObject.Visible = value; }
		}

		bool IAnnObject.IsLocked
		{
			get { return _theObject.IsLocked; }
		}

		/// <summary>
		/// No setter is exposed here, so through this wrapper only Lock supplies a password.
		/// </summary>
		string IAnnObject.Password
		{
			get { return _theObject.Password; }
		}

		bool IAnnObject.SerializePassword
		{
			get { return _theObject.SerializePassword; }
			set { _theObject.SerializePassword = value; }
		}

		int IAnnObject.Tag
		{
			get { return _theObject.Tag; }
			set { _theObject.Tag = value; }
		}

		object IAnnObject.UserData
		{
			get { return _theObject.UserData; }
			set { _theObject.UserData = value; }
		}

		/// <summary>
		/// Neither matrix property has a setter, so callers cannot assign a matrix directly. Each
		/// read wraps the current toolkit matrix in a new RalteRex.Matrix.
		/// </summary>
		RalteRex.Matrix IAnnObject.Transform
		{
			get
			{
				if (_theObject.Transform == null)
					return null;
				return new RalteRex.Matrix(_theObject.Transform);
			}
		}

		RalteRex.Matrix IAnnObject.PhysicalTransform
		{
			get
			{
				if (_theObject.PhysicalTransform == null)
					return null;
				return new RalteRex.Matrix(_theObject.PhysicalTransform);
			}
		}

		AnnTransformObjectMode IAnnObject.TransformObjectMode
		{
			// The cast converts between the toolkit enum and the wrapper enum by underlying
			// number, so both enums must keep the same numeric values.
			get { return (AnnTransformObjectMode)_theObject.TransformObjectMode; }
		}

		RalteRex.Rectangle IAnnObject.InvalidRectangle
		{
			// This rectangle is converted through the static FromRectangle, while
			// BoundingRectangle and Origin are wrapped by a constructor.
			get { return RalteRex.Rectangle.FromRectangle(_theObject.InvalidRectangle); }
		}

		AnnRectangle IAnnObject.BoundingRectangle
		{
			get { return new AnnRectangle(_theObject.BoundingRectangle); }
		}

		AnnPoint IAnnObject.Origin
		{
			get { return new AnnPoint(_theObject.Origin); }
		}

		int IAnnObject.Win32ObjectId
		{
			get { return _theObject.Win32ObjectId; }
		}

		AnnPoint IAnnObject.RotateCenter
		{
			get { return new AnnPoint(_theObject.RotateCenter); }
			set { _theObject.RotateCenter = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		AnnPoint IAnnObject.RotateGripper
		{
			get { return new AnnPoint(_theObject.RotateGripper); }
			set { _theObject.RotateGripper = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		bool IAnnObject.SupportsFixed
		{
			get { return _theObject.SupportsFixed; }
		}

		bool IAnnObject.IsFixedStateStackEmpty
		{
			get { return _theObject.IsFixedStateStackEmpty; }
		}

		/// <summary>
		/// The wrapped object is viewed as a toolkit AnnDrawable to reach that type's
		/// GetObjectData, which fills info with the object's serialized state.
		/// </summary>
		void IAnnObject.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			((Leadtools.Annotations.AnnDrawable)_theObject).GetObjectData(info, context);
		}

		AnnObject IAnnObject.Clone()
		{
			// The toolkit Clone returns object, which the internal constructor casts back. The
			// result wraps the toolkit's copy rather than this wrapper's object.
			return new AnnObject(_theObject.Clone());
		}

		void IAnnObject.Dispose()
		{
			// Disposes the shared toolkit object itself. Every other wrapper over it, such as
			// those made by AnnDrawable or the Get...Object methods, is then left over a disposed
			// object.
			_theObject.Dispose();
		}

		System.Drawing.Drawing2D.GraphicsPath IAnnObject.GetGraphicsPath(AnnGetGraphicsPathMode mode)
		{
			// The mode is passed by numeric cast, so the wrapper enum must match the toolkit
			// enum's values. The GraphicsPath is returned without a wrapper.
			return _theObject.GetGraphicsPath((Leadtools.Annotations.AnnGetGraphicsPathMode)mode);
		}

		void IAnnObject.RestrictName()
		{
			_theObject.RestrictName();
		}

		void IAnnObject.Lock(string password)
		{
			_theObject.Lock(password);
		}

		void IAnnObject.Unlock(string password)
		{
			_theObject.Unlock(password);
		}

		void IAnnObject.ResetTransform()
		{
			_theObject.ResetTransform();
		}

		void IAnnObject.TransformRotatePoints(AnnTransformer transformer)
		{
			// A null transformer is passed on as null instead of being unwrapped.
			_theObject.TransformRotatePoints(transformer == null ? null : (Leadtools.Annotations.AnnTransformer)transformer.TheObject);
		}

		RalteRex.Matrix IAnnObject.CreateTranslateMatrix(float dx, float dy)
		{
			// This calls a static toolkit factory that uses no wrapper state, so it works even
			// when no object is wrapped. A null matrix is returned as null instead of being
			// wrapped; the scale and rotate factories below follow the same pattern.
			System.Drawing.Drawing2D.Matrix matrix = Leadtools.Annotations.AnnObject.CreateTranslateMatrix(dx, dy);
			if (matrix == null)
				return null;
			return new RalteRex.Matrix(matrix);
		}

		void IAnnObject.Translate(float dx, float dy)
		{
			_theObject.Translate(dx, dy);
		}

		RalteRex.Matrix IAnnObject.CreateScaleMatrix(float sx, float sy, AnnPoint origin, AnnUnitConverter unitConverter)
		{
			// The origin must be non-null because its TheObject is read directly. A null
			// unitConverter is passed on as null.
			System.Drawing.Drawing2D.Matrix matrix = Leadtools.Annotations.AnnObject.CreateScaleMatrix(sx, sy, (Leadtools.Annotations.AnnPoint)origin.TheObject, unitConverter == null ? null : (Leadtools.Annotations.AnnUnitConverter)unitConverter.TheObject);
			if (matrix == null)
				return null;
			return new RalteRex.Matrix(matrix);
		}

		void IAnnObject.ScaleAnnObject(float sx, float sy, AnnPoint origin)
		{
			_theObject.Scale(sx, sy, (Leadtools.Annotations.AnnPoint)origin.TheObject);
		}

		RalteRex.Matrix IAnnObject.CreateRotateMatrix(float angle, AnnPoint origin, AnnUnitConverter unitConverter)
		{
			System.Drawing.Drawing2D.Matrix matrix = Leadtools.Annotations.AnnObject.CreateRotateMatrix(angle, (Leadtools.Annotations.AnnPoint)origin.TheObject, unitConverter == null ? null : (Leadtools.Annotations.AnnUnitConverter)unitConverter.TheObject);
			if (matrix == null)
				return null;
			return new RalteRex.Matrix(matrix);
		}

		void IAnnObject.Rotate(float angle, AnnPoint origin)
		{
			_theObject.Rotate(angle, (Leadtools.Annotations.AnnPoint)origin.TheObject);
		}

		string IAnnObject.ToString()
		{
			// Because this is an explicit interface member, COM callers get the wrapped object's
			// text rather than this wrapper's Object.ToString.
			return _theObject.ToString();
		}

		void IAnnObject.Draw(int hdc)
		{
			// The int handle is widened to a pointer, so it only carries handles that fit in 32
			// bits. The Graphics made here is disposed at the end of this method, and the device
			// context stays owned by the caller.
			System.IntPtr hdcHandle = new System.IntPtr(hdc);
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHdc(hdcHandle))
			{
				_theObject.Draw(graphics);
			}
		}

		string IAnnObject.HitTest(AnnPoint testPoint, int buffer)
		{
			// The toolkit result is turned into its name, which gives COM callers a string they
			// can compare with DefaultHitTestValue or NameHitTestValue. The testPoint argument
			// must be non-null.
			return _theObject.HitTest((Leadtools.Annotations.AnnPoint)testPoint.TheObject, buffer).ToString();
		}

		void IAnnObject.ResetRotatePoints()
		{
			_theObject.ResetRotatePoints();
		}

		void IAnnObject.SaveOriginalLocation()
		{
			_theObject.SaveOriginalLocation();
		}

		void IAnnObject.RestoreOriginalLocation()
		{
			_theObject.RestoreOriginalLocation();
		}

		float IAnnObject.CalculateRotateAngle()
		{
			return _theObject.CalculateRotateAngle();
		}

		bool IAnnObject.GetFixedState()
		{
			return _theObject.GetFixedState();
		}

		void IAnnObject.SetFixedState(bool fixedState, bool adjust)
		{
			_theObject.SetFixedState(fixedState, adjust);
		}

		/// <summary>
		/// The fixed-state stack belongs to the toolkit object, not to the wrapper, so all wrappers
		/// over the same object share one stack.
		/// </summary>
		int IAnnObject.PushFixedState()
		{
			return _theObject.PushFixedState();
		}

		int IAnnObject.PopFixedState()
		{
			return _theObject.PopFixedState();
		}

		IAnnDrawable IAnnObject.AnnDrawable
		{
			get
			{
				// Reads the virtual TheObject property rather than the field, so a subclass that
				// overrides TheObject changes what is wrapped. The returned AnnDrawable shares
				// this toolkit object.
				if (TheObject == null)
					return null;
				return new AnnDrawable(TheObject);
			}
		}

		AnnObjectsTypes IAnnObject.GetObjectType()
		{
			// Chooses by the simple name of the runtime type, not by type checks, and ignores the
			// namespace. A toolkit class with any other name, even one derived from a listed type,
			// falls to the default case and yields the enum's zero value. For example, a toolkit
			// AnnPolygonObject maps to AnnPolygonObject, not to AnnPolylineObject.
			switch (_theObject.GetType().Name)
			{
				case "AnnAudioObject":
					return AnnObjectsTypes.AnnAudioObject;
				case "AnnButtonObject":
					return AnnObjectsTypes.AnnButtonObject;
				case "AnnClosedCurveObject":
					return AnnObjectsTypes.AnnClosedCurveObject;
				case "AnnCrossProductObject":
					return AnnObjectsTypes.AnnCrossProductObject;
				case "AnnCurveObject":
					return AnnObjectsTypes.AnnCurveObject;
				case "AnnEllipseObject":
					return AnnObjectsTypes.AnnEllipseObject;
				case "AnnEncryptObject":
					return AnnObjectsTypes.AnnEncryptObject;
				case "AnnFreehandHotspotObject":
					return AnnObjectsTypes.AnnFreehandHotspotObject;
				case "AnnGroupObject":
					return AnnObjectsTypes.AnnGroupObject;
				case "AnnHiliteObject":
					return AnnObjectsTypes.AnnHiliteObject;
				case "AnnHotspotObject":
					return AnnObjectsTypes.AnnHotspotObject;
				case "AnnImageObject":
					return AnnObjectsTypes.AnnImageObject;
				case "AnnLineObject":
					return AnnObjectsTypes.AnnLineObject;
				case "AnnNoteObject":
					return AnnObjectsTypes.AnnNoteObject;
				case "AnnPointObject":
					return AnnObjectsTypes.AnnPointObject;
				case "AnnPointerObject":
					return AnnObjectsTypes.AnnPointerObject;
				case "AnnPolygonObject":
					return AnnObjectsTypes.AnnPolygonObject;
				case "AnnPolylineObject":
					return AnnObjectsTypes.AnnPolylineObject;
				case "AnnPolyRulerObject":
					return AnnObjectsTypes.AnnPolyRulerObject;
				case "AnnProtractorObject":
					return AnnObjectsTypes.AnnProtractorObject;
				case "AnnRectangleObject":
					return AnnObjectsTypes.AnnRectangleObject;
				case "AnnRedactionObject":
					return AnnObjectsTypes.AnnRedactionObject;
				case "AnnRubberStampObject":
					return AnnObjectsTypes.AnnRubberStampObject;
				case "AnnRulerObject":
					return AnnObjectsTypes.AnnRulerObject;
				case "AnnStampObject":
					return AnnObjectsTypes.AnnStampObject;
				case "AnnTextObject":
					return AnnObjectsTypes.AnnTextObject;
				case "AnnTextPointerObject":
					return AnnObjectsTypes.AnnTextPointerObject;
				case "AnnTextRollupObject":
					return AnnObjectsTypes.AnnTextRollupObject;
				default:
					return default(AnnObjectsTypes);
			}
		}

		AnnAudioObject IAnnObject.GetAudioObject(AnnObject obj)
		{
			// Each Get...Object method uses obj rather than this instance, and obj itself must be
			// non-null. The caller picks the method that matches GetObjectType's result.
			// AnnPointObject's internal constructor, for one, casts its argument, so a mismatched
			// object throws InvalidCastException.
			if (obj.TheObject == null)
				return null;
			return new AnnAudioObject(obj.TheObject);
		}

		AnnButtonObject IAnnObject.GetButtonObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnButtonObject(obj.TheObject);
		}

		AnnClosedCurveObject IAnnObject.GetClosedCurveObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnClosedCurveObject(obj.TheObject);
		}

		AnnCrossProductObject IAnnObject.GetCrossProductObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnCrossProductObject(obj.TheObject);
		}

		AnnCurveObject IAnnObject.GetCurveObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnCurveObject(obj.TheObject);
		}

		AnnEllipseObject IAnnObject.GetEllipseObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnEllipseObject(obj.TheObject);
		}

		AnnEncryptObject IAnnObject.GetEncryptObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnEncryptObject(obj.TheObject);
		}

		AnnFreehandHotspotObject IAnnObject.GetFreehandHotspotObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnFreehandHotspotObject(obj.TheObject);
		}

		AnnGroupObject IAnnObject.GetGroupObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnGroupObject(obj.TheObject);
		}

		AnnHiliteObject IAnnObject.GetHiliteObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnHiliteObject(obj.TheObject);
		}

		AnnHotspotObject IAnnObject.GetHotspotObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnHotspotObject(obj.TheObject);
		}

		AnnImageObject IAnnObject.GetImageObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnImageObject(obj.TheObject);
		}

		AnnLineObject IAnnObject.GetLineObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnLineObject(obj.TheObject);
		}

		AnnNoteObject IAnnObject.GetNoteObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnNoteObject(obj.TheObject);
		}

		/// <summary>
		/// The returned point wrapper shares obj's toolkit object, so changes made through it are
		/// visible through obj.
		/// </summary>
		AnnPointObject IAnnObject.GetPointObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnPointObject(obj.TheObject);
		}

		AnnPointerObject IAnnObject.GetPointerObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnPointerObject(obj.TheObject);
		}

		AnnPolygonObject IAnnObject.GetPolygonObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnPolygonObject(obj.TheObject);
		}

		AnnPolylineObject IAnnObject.GetPolylineObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnPolylineObject(obj.TheObject);
		}

		AnnPolyRulerObject IAnnObject.GetPolyRulerObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnPolyRulerObject(obj.TheObject);
		}

		AnnProtractorObject IAnnObject.GetProtractorObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnProtractorObject(obj.TheObject);
		}

		AnnRectangleObject IAnnObject.GetRectangleObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnRectangleObject(obj.TheObject);
		}

		AnnRedactionObject IAnnObject.GetRedactionObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnRedactionObject(obj.TheObject);
		}

		AnnRubberStampObject IAnnObject.GetRubberStampObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnRubberStampObject(obj.TheObject);
		}

		AnnRulerObject IAnnObject.GetRulerObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnRulerObject(obj.TheObject);
		}

		AnnStampObject IAnnObject.GetStampObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnStampObject(obj.TheObject);
		}

		AnnTextObject IAnnObject.GetTextObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnTextObject(obj.TheObject);
		}

		AnnTextPointerObject IAnnObject.GetTextPointerObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnTextPointerObject(obj.TheObject);
		}

		/// <summary>
		/// This method follows the same pattern as the others: a null toolkit object gives null,
		/// and any other object is wrapped without copying.
		/// </summary>
		AnnTextRollupObject IAnnObject.GetTextRollupObject(AnnObject obj)
		{
			if (obj.TheObject == null)
				return null;
			return new AnnTextRollupObject(obj.TheObject);
		}

		bool IAnnObject.Equals(AnnObject obj)
		{
			// Casting to object makes this a pure reference null test that no == overload can
			// change. Equality is then decided by the wrapped toolkit objects, not by the identity
			// of the wrappers.
			if ((object)obj == null)
				return false;
			return _theObject.Equals(obj.TheObject);
		}
	}
}
