/*
 * Exposes a Leadtools annotation group to COM clients by forwarding every IAnnGroupObject member
 * to one inner Leadtools.Annotations.AnnGroupObject. Reads that return library objects build a new
 * wrapper from this namespace around the result. Writes unwrap the argument through its TheObject
 * and cast it to the library type. Enum values are cast by number between the two type families,
 * and colors go through Leadtools.RasterColor. An instance either creates its own library group
 * through the public constructor or adopts an existing one through the internal constructor, which
 * Clone uses.
 */
namespace LorraVan
{
   /// <summary>Define a group of object</summary>
   // AnnGroupObject Class
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("0165103B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("JalraVia.AnnGroupObj")]
   public class AnnGroupObject : RalteRex.ObjectSafety, IAnnGroupObject
   {
      /// <summary>
      /// The one library object that every member below reads or writes; the wrapper keeps no other
      /// state, so replacing it through TheObject changes what all members see at once.
      /// </summary>
      private Leadtools.Annotations.AnnGroupObject _theObject;
      /// <summary>Initialize a new instance of a <b>AnnGroupObject</b> class</summary>
      // AnnGroupObject Constructor
      public AnnGroupObject()
      {
         // COM clients reach this constructor; it starts from a new, empty library group.
         _theObject = new Leadtools.Annotations.AnnGroupObject();
      }
      /// <summary>Initialize a new instance of a <b>AnnGroupObject</b> class</summary>
      /// <param name="theObject">Object to use as reference to the object</param>
      /// <remarks>Used internally</remarks>
      // AnnGroupObject Constructor - Internal Use
      internal AnnGroupObject(object theObject)
      {
         // Adopts an existing library object, as Clone does. Any other type throws
         // InvalidCastException, while a null argument passes the cast and is stored, after which
         // AnnObject returns null.
         _theObject = (Leadtools.Annotations.AnnGroupObject)theObject;
      }
      /// <summary>Access internal object</summary>
      /// <remarks>Used internally</remarks>
      // AnnGroupObject::TheObject - Internal Use
      public virtual object TheObject
      {
         // Handed out as object so other wrappers' setters, such as Container here, can cast it
         // back to the library type.
         get { return _theObject; }
         // Same cast rule as the internal constructor: a non-group value throws
         // InvalidCastException.
         internal set { _theObject = (Leadtools.Annotations.AnnGroupObject)value; }
      }
      #region IAnnGroupObject Members

      /// <summary>
      /// Returns null only when the inner list is null; otherwise each read builds a new
      /// AnnObjectIndexProperty from the list and the group's current container.
      /// </summary>
      IAnnObjectIndexProperty IAnnGroupObject.Objects
      {
         // AnnGroupObject::Objects - Property
         get { return _theObject.Objects == null ? null : new AnnObjectIndexProperty(_theObject.Objects, _theObject.Container); }
      }

      /// <summary>
      /// Null maps to null both ways; each non-null read constructs a new AnnContainer, so two
      /// reads never give the same wrapper instance.
      /// </summary>
      AnnContainer IAnnGroupObject.Container
      {
         // AnnGroupObject::Container - Property
         get { return _theObject.Container == null ? null : new AnnContainer(_theObject.Container); }
         // A non-null value must carry a library AnnContainer in TheObject, or the cast throws.
         set { _theObject.Container = value == null ? null : (Leadtools.Annotations.AnnContainer)value.TheObject; }
      }

      /// <summary>
      /// Read-only; each call converts the library rectangle through FromRectangle.
      /// </summary>
      RalteRex.Rectangle IAnnGroupObject.InvalidRectangle
      {
         // AnnGroupObject::InvalidRectangle - Property
         get { return RalteRex.Rectangle.FromRectangle(_theObject.InvalidRectangle); }
      }

      /// <summary>
      /// Wrapped with no null check, unlike Pen or Font, so a fresh AnnRectangle is built on every
      /// read.
      /// </summary>
      AnnRectangle IAnnGroupObject.BoundingRectangle
      {
         // AnnGroupObject::BoundingRectangle - Property
         get { return new AnnRectangle(_theObject.BoundingRectangle); }
      }

      /// <summary>
      /// Plain flag passed straight through; the next two properties follow the same pattern.
      /// </summary>
      bool IAnnGroupObject.Temporary
      {
         // AnnGroupObject::Temporary - Property
         get { return _theObject.Temporary; }
         set { _theObject.Temporary = value; }
      }

      bool IAnnGroupObject.SerializePassword
      {
         // AnnGroupObject::SerializePassword - Property
         get { return _theObject.SerializePassword; }
         set { _theObject.SerializePassword = value; }
      }

      /// <summary>
      /// Read-only capability flag; unlike HasPen, it cannot be set from COM.
      /// </summary>
      bool IAnnGroupObject.SupportsPen
      {
         // AnnGroupObject::SupportsPen - Property
         get { return _theObject.SupportsPen; }
      }

      bool IAnnGroupObject.HasPen
      {
         // AnnGroupObject::HasPen - Property
         get { return _theObject.HasPen; }
      }

      /// <summary>
      /// Same mapping as Container: null in gives null out, and each non-null read builds a new
      /// AnnPen.
      /// </summary>
      AnnPen IAnnGroupObject.Pen
      {
         // AnnGroupObject::Pen - Property
         get { return _theObject.Pen == null ? null : new AnnPen(_theObject.Pen); }
         // A non-null value whose TheObject is not a library AnnPen throws InvalidCastException.
         set { _theObject.Pen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
      }

      bool IAnnGroupObject.SupportsBrush
      {
         // AnnGroupObject::SupportsBrush - Property
         get { return _theObject.SupportsBrush; }
      }

      bool IAnnGroupObject.HasBrush
      {
         // AnnGroupObject::HasBrush - Property
         get { return _theObject.HasBrush; }
      }

      /// <summary>
      /// Brush repeats the Pen mapping, with AnnBrush as the wrapper.
      /// </summary>
      AnnBrush IAnnGroupObject.Brush
      {
         // AnnGroupObject::Brush - Property
         get { return _theObject.Brush == null ? null : new AnnBrush(_theObject.Brush); }
         set { _theObject.Brush = value == null ? null : (Leadtools.Annotations.AnnBrush)value.TheObject; }
      }
      bool IAnnGroupObject.SupportsFont
      {
         // AnnGroupObject::SupportsFont - Property
         get { return _theObject.SupportsFont; }
      }

      bool IAnnGroupObject.HasFont
      {
         // AnnGroupObject::HasFont - Property
         get { return _theObject.HasFont; }
      }

      /// <summary>
      /// Font repeats the Pen mapping, with AnnFont as the wrapper.
      /// </summary>
      AnnFont IAnnGroupObject.Font
      {
         // AnnGroupObject::Font - Property
         get { return _theObject.Font == null ? null : new AnnFont(_theObject.Font); }
         set { _theObject.Font = value == null ? null : (Leadtools.Annotations.AnnFont)value.TheObject; }
      }

      RalteRex.RasterColor IAnnGroupObject.TextColor
      {
         // AnnGroupObject::TextColor - Property
         get
         {
            // The stored color is first converted to Leadtools.RasterColor, then wrapped as
            // RalteRex.RasterColor; the setter reverses this with ToColor.
            Leadtools.RasterColor color = new Leadtools.RasterColor(_theObject.TextColor);
            return new RalteRex.RasterColor(color);
         }
         set { _theObject.TextColor = value.ToColor(); }
      }
      #endregion

      #region IAnnTextObject Members
      /// <summary>
      /// Text-related members from here on pass strings and flags through unchanged.
      /// </summary>
      string IAnnGroupObject.Hyperlink
      {
         // AnnGroupObject::Hyperlink - Property
         get { return _theObject.Hyperlink; }
         set { _theObject.Hyperlink = value; }
      }

      bool IAnnGroupObject.TextImplemented
      {
         // AnnGroupObject::TextImplemented - Property
         get { return _theObject.TextImplemented; }
      }
      string IAnnGroupObject.Text
      {
         // AnnGroupObject::Text - Property
         get { return _theObject.Text; }
         set { _theObject.Text = value; }
      }
      /// <summary>
      /// The cast is by underlying number, so it is right only where RalteRex.StringAlignment and
      /// System.Drawing.StringAlignment use the same values; C# does not check that the number
      /// names a member.
      /// </summary>
      RalteRex.StringAlignment IAnnGroupObject.Alignment
      {
         // AnnGroupObject::Alignment - Property
         get { return (RalteRex.StringAlignment)_theObject.Alignment; }
         // A number with no System.Drawing.StringAlignment member is passed on as is.
         set { _theObject.Alignment = (System.Drawing.StringAlignment)value; }
      }

      RalteRex.StringAlignment IAnnGroupObject.LineAlignment
      {
         // AnnGroupObject::LineAlignment - Property
         get { return (RalteRex.StringAlignment)_theObject.LineAlignment; }
         set { _theObject.LineAlignment = (System.Drawing.StringAlignment)value; }
      }
      /// <summary>
      /// No null check on either side: a null value makes value.TheObject throw
      /// NullReferenceException, unlike the Pen setter.
      /// </summary>
      AnnLength IAnnGroupObject.EdgeMargin
      {
         // AnnGroupObject::EdgeMargin - Property
         get { return new AnnLength(_theObject.EdgeMargin); }
         set { _theObject.EdgeMargin = (Leadtools.Annotations.AnnLength)value.TheObject; }
      }
      /// <summary>
      /// TextRotate uses the same numeric enum cast as Alignment, between the two AnnTextRotate
      /// types.
      /// </summary>
      AnnTextRotate IAnnGroupObject.TextRotate
      {
         // AnnGroupObject::TextRotate - Property
         get { return (LorraVan.AnnTextRotate)_theObject.TextRotate; }
         set { _theObject.TextRotate = (Leadtools.Annotations.AnnTextRotate)value; }
      }
      #endregion

      #region IAnnRulerObject Members
      bool IAnnGroupObject.RulerImplemented
      {
         // AnnGroupObject::RulerImplemented - Property
         get { return _theObject.RulerImplemented; }
      }

      /// <summary>
      /// MeasurementUnit uses the same numeric cast, between LorraVan.AnnUnit and the library
      /// AnnUnit.
      /// </summary>
      AnnUnit IAnnGroupObject.MeasurementUnit
      {
         // AnnGroupObject::MeasurementUnit - Property
         get { return (LorraVan.AnnUnit)_theObject.MeasurementUnit; }
         set { _theObject.MeasurementUnit = (Leadtools.Annotations.AnnUnit)value; }
      }

      string IAnnGroupObject.UnitAbbreviation
      {
         // AnnGroupObject::UnitAbbreviation - Property
         get { return _theObject.UnitAbbreviation; }
         set { _theObject.UnitAbbreviation = value; }
      }

      /// <summary>
      /// Same AnnLength handling as EdgeMargin, with no null check.
      /// </summary>
      AnnLength IAnnGroupObject.TickMarksLength
      {
         // AnnGroupObject::TickMarksLength - Property
         get { return new AnnLength(_theObject.TickMarksLength); }
         set { _theObject.TickMarksLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
      }

      bool IAnnGroupObject.ShowTickMarks
      {
         // AnnGroupObject::ShowTickMarks - Property
         get { return _theObject.ShowTickMarks; }
         set { _theObject.ShowTickMarks = value; }
      }

      /// <summary>
      /// GaugeLength follows the EdgeMargin pattern as well.
      /// </summary>
      AnnLength IAnnGroupObject.GaugeLength
      {
         // AnnGroupObject::GaugeLength - Property
         get { return new AnnLength(_theObject.GaugeLength); }
         set { _theObject.GaugeLength = (Leadtools.Annotations.AnnLength)value.TheObject; }
      }

      bool IAnnGroupObject.ShowGauge
      {
         // AnnGroupObject::ShowGauge - Property
         get { return _theObject.ShowGauge; }
         set { _theObject.ShowGauge = value; }
      }

      bool IAnnGroupObject.ShowLength
      {
         // AnnGroupObject::ShowLength - Property
         get { return _theObject.ShowLength; }
         set { _theObject.ShowLength = value; }
      }

      /// <summary>
      /// The int is passed on with no range check here.
      /// </summary>
      int IAnnGroupObject.Precision
      {
         // AnnGroupObject::Precision - Property
         get { return _theObject.Precision; }
         set { _theObject.Precision = value; }
      }

      /// <summary>
      /// DpiX and DpiY are passed through as floats without conversion.
      /// </summary>
      float IAnnGroupObject.DpiX
      {
         // AnnGroupObject::DpiX - Property
         get { return _theObject.DpiX; }
         set { _theObject.DpiX = value; }
      }

      float IAnnGroupObject.DpiY
      {
         // AnnGroupObject::DpiY - Property
         get { return _theObject.DpiY; }
         set { _theObject.DpiY = value; }
      }
      #endregion

      #region IAnnProtractorObject Members
      bool IAnnGroupObject.ProtractorImplemented
      {
         // AnnGroupObject::ProtractorImplemented - Property
         get { return _theObject.ProtractorImplemented; }
      }

      bool IAnnGroupObject.Acute
      {
         // AnnGroupObject::Acute - Property
         get { return _theObject.Acute; }
         set { _theObject.Acute = value; }
      }
      /// <summary>
      /// Numeric enum cast again, between LorraVan.AnnAngularUnit and the library type.
      /// </summary>
      AnnAngularUnit IAnnGroupObject.AngularUnit
      {
         // AnnGroupObject::AngularUnit - Property
         get { return (LorraVan.AnnAngularUnit)_theObject.AngularUnit; }
         set { _theObject.AngularUnit = (Leadtools.Annotations.AnnAngularUnit)value; }
      }

      string IAnnGroupObject.AngularUnitAbbreviation
      {
         // AnnGroupObject::AngularUnitAbbreviation - Property
         get { return _theObject.AngularUnitAbbreviation; }
         set { _theObject.AngularUnitAbbreviation = value; }
      }

      bool IAnnGroupObject.ShowAngle
      {
         // AnnGroupObject::ShowAngle - Property
         get { return _theObject.ShowAngle; }
         set { _theObject.ShowAngle = value; }
      }

      int IAnnGroupObject.AnglePrecision
      {
         // AnnGroupObject::AnglePrecision - Property
         get { return _theObject.AnglePrecision; }
         set { _theObject.AnglePrecision = value; }
      }

      /// <summary>
      /// ArcRadius follows the EdgeMargin pattern, with no null check on set.
      /// </summary>
      AnnLength IAnnGroupObject.ArcRadius
      {
         // AnnGroupObject::ArcRadius - Property
         get { return new AnnLength(_theObject.ArcRadius); }
         set { _theObject.ArcRadius = (Leadtools.Annotations.AnnLength)value.TheObject; }
      }
      #endregion

      #region IAnnNameObject Members

      /// <summary>
      /// Same two-step color route as TextColor.
      /// </summary>
      RalteRex.RasterColor IAnnGroupObject.NameForeColor
      {
         // AnnGroupObject::NameForeColor - Property
         get
         {
            Leadtools.RasterColor color = new Leadtools.RasterColor(_theObject.NameForeColor);
            return new RalteRex.RasterColor(color);
         }
         set { _theObject.NameForeColor = value.ToColor(); }
      }

      RalteRex.RasterColor IAnnGroupObject.NameBackColor
      {
         // AnnGroupObject::NameBackColor - Property
         get
         {
            Leadtools.RasterColor color = new Leadtools.RasterColor(_theObject.NameBackColor);
            return new RalteRex.RasterColor(color);
         }
         set { _theObject.NameBackColor = value.ToColor(); }
      }

      /// <summary>
      /// NameFont repeats the Font mapping: null stays null, and any other value is unwrapped.
      /// </summary>
      AnnFont IAnnGroupObject.NameFont
      {
         // AnnGroupObject::NameFont - Property
         get { return _theObject.NameFont == null ? null : new AnnFont(_theObject.NameFont); }
         set { _theObject.NameFont = value == null ? null : (Leadtools.Annotations.AnnFont)value.TheObject; }
      }

      bool IAnnGroupObject.NameVisible
      {
         // AnnGroupObject::NameVisible - Property
         get { return _theObject.NameVisible; }
         set { _theObject.NameVisible = value; }
      }

      bool IAnnGroupObject.NameRestrict
      {
         // AnnGroupObject::NameRestrict - Property
         get { return _theObject.NameRestrict; }
         set { _theObject.NameRestrict = value; }
      }
      /// <summary>
      /// Each read builds a new AnnPoint; the setter has no null check, so null throws
      /// NullReferenceException.
      /// </summary>
      AnnPoint IAnnGroupObject.NameOffset
      {
         // AnnGroupObject::NameOffset - Property
         get { return new AnnPoint(_theObject.NameOffset); }
         set { _theObject.NameOffset = (Leadtools.Annotations.AnnPoint)value.TheObject; }
      }
      #endregion

      #region IAnnObject Members

      /// <summary>
      /// Read-only id taken from the library object.
      /// </summary>
      int IAnnGroupObject.Win32ObjectId
      {
         // AnnGroupObject::Win32ObjectId - Property
         get { return _theObject.Win32ObjectId; }
      }

      /// <summary>
      /// The three frame and object pens use the Pen mapping: null in, null out.
      /// </summary>
      AnnPen IAnnGroupObject.FrameBackPen
      {
         // AnnGroupObject::FrameBackPen - Property
         get { return _theObject.FrameBackPen == null ? null : new AnnPen(_theObject.FrameBackPen); }
         set { _theObject.FrameBackPen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
      }

      AnnPen IAnnGroupObject.FrameForePen
      {
         // AnnGroupObject::FrameForePen - Property
         get { return _theObject.FrameForePen == null ? null : new AnnPen(_theObject.FrameForePen); }
         set { _theObject.FrameForePen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
      }

      AnnPen IAnnGroupObject.ObjectPen
      {
         // AnnGroupObject::ObjectPen - Property
         get { return _theObject.ObjectPen == null ? null : new AnnPen(_theObject.ObjectPen); }
         set { _theObject.ObjectPen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
      }

      bool IAnnGroupObject.SupportsFixed
      {
         // AnnGroupObject::SupportsFixed - Property
         get { return _theObject.SupportsFixed; }
      }
      /// <summary>
      /// The library clone is adopted through the internal constructor, so the result wraps a
      /// separate library object rather than this one.
      /// </summary>
      AnnGroupObject IAnnGroupObject.Clone()
      {
         // AnnGroupObject::Clone - Method
         return new AnnGroupObject(_theObject.Clone());
      }

      /// <summary>
      /// The point is unwrapped for the call, but the library result comes back as a raw object
      /// without a wrapper.
      /// </summary>
      object IAnnGroupObject.HitTest(AnnPoint testPoint, int buffer)
      {
         // AnnGroupObject::HitTest - Method
         return _theObject.HitTest((Leadtools.Annotations.AnnPoint)testPoint.TheObject, buffer);
      }

      /// <summary>
      /// COM passes the device context as an int, which becomes an IntPtr so System.Drawing can
      /// build a Graphics on it.
      /// </summary>
      void IAnnGroupObject.Draw(int hdc)
      {
         // AnnGroupObject::Draw - Method
         System.IntPtr intPtr = new System.IntPtr(hdc);
         System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc(intPtr);
         // Drawing goes through the library object onto that Graphics.
         _theObject.Draw(g);
      }

      /// <summary>
      /// Forwarded as is; this wrapper holds no copy of the member list, so Objects reflects
      /// whatever the library leaves afterwards.
      /// </summary>
      void IAnnGroupObject.Ungroup()
      {
         // AnnGroupObject::Ungroup - Method
         _theObject.Ungroup();
      }

      #endregion

      #region IAnnObject Members

      void IAnnGroupObject.ResetTransform()
      {
         _theObject.ResetTransform();
      }

      void IAnnGroupObject.Translate(float dx, float dy)
      {
         _theObject.Translate(dx, dy);
      }

      /// <summary>
      /// Exposed to COM under this name, but it calls the library Scale with the unwrapped origin.
      /// </summary>
      void IAnnGroupObject.ScaleAnnGroupObject(float sx, float sy, AnnPoint origin)
      {
         _theObject.Scale(sx, sy, (Leadtools.Annotations.AnnPoint)origin.TheObject);
      }

      void IAnnGroupObject.Rotate(float angle, AnnPoint origin)
      {
         _theObject.Rotate(angle, (Leadtools.Annotations.AnnPoint)origin.TheObject);
      }

      /// <summary>
      /// The password string is forwarded unchanged to Lock and Unlock.
      /// </summary>
      void IAnnGroupObject.Lock(string password)
      {
         _theObject.Lock(password);
      }

      void IAnnGroupObject.Unlock(string password)
      {
         _theObject.Unlock(password);
      }

      void IAnnGroupObject.RestrictName()
      {
         _theObject.RestrictName();
      }

      void IAnnGroupObject.SaveOriginalLocation()
      {
         _theObject.SaveOriginalLocation();
      }

      void IAnnGroupObject.RestoreOriginalLocation()
      {
         _theObject.RestoreOriginalLocation();
      }

      void IAnnGroupObject.ResetRotatePoints()
      {
         _theObject.ResetRotatePoints();
      }

      float IAnnGroupObject.CalculateRotateAngle()
      {
         return _theObject.CalculateRotateAngle();
      }
      #endregion

      #region IAnnFixable Members

      bool IAnnGroupObject.GetFixedState()
      {
         return _theObject.GetFixedState();
      }

      void IAnnGroupObject.SetFixedState(bool fixedState, bool adjust)
      {
         _theObject.SetFixedState(fixedState, adjust);
      }

      /// <summary>
      /// The push and pop calls return the library's int results unchanged.
      /// </summary>
      int IAnnGroupObject.PushFixedState()
      {
         return _theObject.PushFixedState();
      }

      int IAnnGroupObject.PopFixedState()
      {
         return _theObject.PopFixedState();
      }
      #endregion

      #region IAnnGroupObject Members
      /// <summary>
      /// Reads Count straight from the inner list.
      /// </summary>
      int IAnnGroupObject.ObjectsCount
      {
         get { return _theObject.Objects.Count; }
         set
         {
            // Clearing first means the old members are discarded, not added to. For example, a
            // group of 5 set to 2 ends with 2 new rectangles and none of the old members.
            _theObject.Objects.Clear();
            // A new rectangle is created for each of the value entries, so no two entries refer
            // to one object. A count of zero or less just leaves the group empty.
            for (int i = 0; i < value; i++)
            {
               AnnRectangleObject rect = new AnnRectangleObject();
               // The wrapper's inner library object is what gets added; the wrapper itself is not
               // kept.
               _theObject.Objects.Add((Leadtools.Annotations.AnnObject)rect.TheObject);
            }
         }
      }
      #endregion
      #region IAnnObject Members

      /// <summary>
      /// Gives a base-object view over the same inner library object, not over a copy.
      /// </summary>
      IAnnObject IAnnGroupObject.AnnObject
      {
         get
         {
            // True only when a null object was stored through the internal constructor or the
            // TheObject setter.
            if (this.TheObject == null)
               return null;

            return new AnnObject(this.TheObject);
         }
      }
      #endregion
   }
}
