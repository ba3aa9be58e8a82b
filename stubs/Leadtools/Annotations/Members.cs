// Stands in for the rest of the imaging toolkit's annotation API (Leadtools.Annotations): the object kinds, designers, automation
// and control points the wrappers forward to, beyond the hand-written geometry, object, container and codecs files.
// These members keep what is set on them; methods have no effect (interactive editing needs a live viewer and is not done).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Leadtools.Annotations
{
	public partial class AnnAfterObjectChangedEventArgs
	{
		public AnnObjectChangedType ChangeType { get; set; }
		public AnnDesigner Designer { get; set; }
		public Leadtools.RasterCollection<AnnObject> Objects { get; set; }
	}

	public partial class AnnAudioObject : AnnImageObject
	{
		public AnnAudioObject() { }
		public bool CanPlay { get; set; }
		public static AnnPicture DefaultPicture { get; set; }
		public string FileName { get; set; }
		public bool IsPlaying { get; set; }
		public static bool UseOriginalPicture { get; set; }
		/// <summary>
		/// Play and Stop do nothing in this stub, and IsPlaying keeps only what was set on it.
		/// </summary>
		public void Play() { }
		public void Stop() { }
	}

	public partial class AnnAudioRunDesigner : AnnRunDesigner
	{
		public AnnAudioRunDesigner() { }
	}

	public partial class AnnAutomation
	{
		/// <summary>
		/// The constructor ignores both arguments in this stub, so Manager, Viewer and Container
		/// stay null until set; the toolkit keeps the manager and viewer it is given.
		/// </summary>
		public AnnAutomation(AnnAutomationManager a0, Leadtools.WinForms.RasterImageViewer a1) { }
		public bool Active { get; set; }
		/// <summary>
		/// Every Can flag keeps only what was last set and no method here updates it, whereas the
		/// toolkit works these flags out from the selection, the clipboard and the undo state.
		/// </summary>
		public bool CanApplyAllDecryptors { get; set; }
		public bool CanApplyAllEncryptors { get; set; }
		public bool CanApplyDecryptor { get; set; }
		public bool CanApplyEncryptor { get; set; }
		public bool CanBringToFirst { get; set; }
		public bool CanBringToFront { get; set; }
		public bool CanCopy { get; set; }
		public bool CanDelete { get; set; }
		public bool CanFlip { get; set; }
		public bool CanGroup { get; set; }
		public bool CanLock { get; set; }
		public bool CanPaste { get; set; }
		public bool CanPlayAudio { get; set; }
		public bool CanRealizeAllRedactions { get; set; }
		public bool CanRealizeRedaction { get; set; }
		public bool CanRedo { get; set; }
		public bool CanResetRotatePoints { get; set; }
		public bool CanRestoreAllRedactions { get; set; }
		public bool CanRestoreRedaction { get; set; }
		public bool CanRotate { get; set; }
		public bool CanSelectAll { get; set; }
		public bool CanSelectNone { get; set; }
		public bool CanSendToBack { get; set; }
		public bool CanSendToLast { get; set; }
		public bool CanShowObjectContextMenu { get; set; }
		public bool CanShowObjectPropertiesDialog { get; set; }
		public bool CanUndo { get; set; }
		public bool CanUngroup { get; set; }
		public bool CanUnlock { get; set; }
		public static string ClipboardObjectFormat { get; set; }
		public AnnContainer Container { get; set; }
		public AnnDesigner CurrentDesigner { get; set; }
		public AnnObject CurrentEditObject { get; set; }
		public bool ImageDirty { get; set; }
		public AnnAutomationManager Manager { get; set; }
		public bool ObjectsDirty { get; set; }
		public bool Rotate { get; set; }
		public int UndoCapacity { get; set; }
		public Leadtools.WinForms.RasterImageViewer Viewer { get; set; }
		public void ApplyAllDecryptors() { }
		public void ApplyAllEncryptors() { }
		public void ApplyDecryptor() { }
		public void ApplyEncryptor() { }
		public void AttachContainer(AnnContainer a0) { }
		public void BeginUndo() { }
		public void BringToFront(bool a0) { }
		public void Cancel() { }
		public void CancelUndo() { }
		public void Copy() { }
		public void Delete() { }
		/// <summary>
		/// Always returns null in this stub and leaves Container as it was; the toolkit detaches
		/// the attached container and returns it.
		/// </summary>
		public AnnContainer DetachContainer() { return default(AnnContainer); }
		public void Dispose() { }
		public void EndUndo() { }
		public void Flip(bool a0) { }
		public void Group() { }
		public void Lock() { }
		public void Paste() { }
		public void PlayAudio() { }
		public void Realize() { }
		public void RealizeAllRedactions() { }
		public void RealizeRedaction() { }
		public void Redo() { }
		public void ResetRotatePoints() { }
		public void RestoreAllRedactions() { }
		public void RestoreRedaction() { }
		public void SelectAll() { }
		public void SelectNone() { }
		public void SendToBack(bool a0) { }
		public void ShowContextMenu(System.Drawing.Point a0) { }
		public void ShowObjectContextMenu(System.Drawing.Point a0) { }
		public void ShowObjectPropertiesDialog() { }
		public void StartEditing(AnnObject a0, bool a1) { }
		public void Undo() { }
		public void Ungroup() { }
		public void Unlock() { }
		/// <summary>
		/// None of the events in this class is ever raised in this stub, while the toolkit raises
		/// them as objects, the current designer, the image dirty flag and the undo state change.
		/// </summary>
		public event EventHandler<AnnAfterObjectChangedEventArgs> AfterObjectChanged;
		public event EventHandler<AnnBeforeObjectChangedEventArgs> BeforeObjectChanged;
		public event EventHandler CurrentDesignerChanged;
		public event EventHandler ImageDirtyChanged;
		public event EventHandler UndoRedoChanged;
	}

	public partial class AnnAutomationManager
	{
		public AnnAutomationManager() { }
		/// <summary>
		/// Nothing here ever adds to Automations, so it stays null unless assigned.
		/// </summary>
		public Leadtools.RasterCollection<AnnAutomation> Automations { get; set; }
		public System.Windows.Forms.ContextMenu ContextMenu { get; set; }
		public AnnControlPoint ControlPoint { get; set; }
		public System.Windows.Forms.Cursor ControlPointCursor { get; set; }
		public System.Windows.Forms.Cursor ControlPointNESWCursor { get; set; }
		public System.Windows.Forms.Cursor ControlPointNSCursor { get; set; }
		public System.Windows.Forms.Cursor ControlPointNWSECursor { get; set; }
		public System.Windows.Forms.Cursor ControlPointWECursor { get; set; }
		public int ControlPointsGap { get; set; }
		public int ControlPointsHitTestBuffer { get; set; }
		public int CurrentObjectId { get; set; }
		public AnnRubberStampType CurrentRubberStampType { get; set; }
		public int EditHitTestBuffer { get; set; }
		public bool EditObjectAfterDraw { get; set; }
		public System.Windows.Forms.Keys ExtendedModeModifierKey { get; set; }
		public AnnPen GroupEditFrameBackPen { get; set; }
		public AnnPen GroupEditFrameForePen { get; set; }
		public AnnPen GroupEditObjectPen { get; set; }
		public bool MaintainAspectRatio { get; set; }
		public System.Windows.Forms.Keys MultiSelectModifierKey { get; set; }
		public Leadtools.RasterCollection<AnnAutomationObject> Objects { get; set; }
		public Leadtools.Codecs.RasterCodecs RasterCodecs { get; set; }
		public string RedactionRealizePassword { get; set; }
		public AnnControlPoint RotateCenterControlPoint { get; set; }
		public System.Windows.Forms.Cursor RotateCenterControlPointCursor { get; set; }
		public AnnControlPoint RotateGripperControlPoint { get; set; }
		public System.Windows.Forms.Cursor RotateGripperControlPointCursor { get; set; }
		public AnnPen RotateLinePen { get; set; }
		public System.Windows.Forms.Keys RotateModifierKey { get; set; }
		public System.Windows.Forms.ContextMenu RubberStampButtonDropDownContextMenu { get; set; }
		public System.Windows.Forms.Cursor RunCursor { get; set; }
		public int RunHitTestBuffer { get; set; }
		public System.Windows.Forms.Cursor SelectObjectCursor { get; set; }
		public System.Windows.Forms.Cursor SelectRectangleCursor { get; set; }
		public System.Windows.Forms.Cursor SelectedObjectCursor { get; set; }
		public bool ShowControlPoints { get; set; }
		public bool ShowTextObjectsPropertiesDialogAfterDraw { get; set; }
		public System.Windows.Forms.ToolBar ToolBar { get; set; }
		public bool UseXPStyleToolBar { get; set; }
		public AnnUserMode UserMode { get; set; }
		/// <summary>
		/// Returns null in this stub; the toolkit builds and returns a context menu.
		/// </summary>
		public static System.Windows.Forms.ContextMenu CreateDefaultObjectContextMenu(int a0) { return default(System.Windows.Forms.ContextMenu); }
		/// <summary>
		/// Adds nothing in this stub, so Objects stays null unless assigned; the toolkit fills it
		/// with its default automation objects.
		/// </summary>
		public void CreateDefaultObjects() { }
		/// <summary>
		/// Returns null in this stub; the toolkit builds and returns a toolbar for the automation
		/// objects.
		/// </summary>
		public System.Windows.Forms.ToolBar CreateToolBar() { return default(System.Windows.Forms.ToolBar); }
		public static void CurrentUICultureChanged() { }
		public void Dispose() { }
		/// <summary>
		/// Always returns null in this stub, even when Objects holds an object with that id; the
		/// toolkit returns the matching automation object.
		/// </summary>
		public AnnAutomationObject FindObject(int a0) { return default(AnnAutomationObject); }
		public event EventHandler CurrentObjectIdChanged;
		public event EventHandler CurrentRubberStampTypeChanged;
		public event EventHandler UserModeChanged;
	}

	public partial class AnnAutomationObject
	{
		public AnnAutomationObject() { }
		public System.Windows.Forms.ContextMenu ContextMenu { get; set; }
		public System.Windows.Forms.Cursor DrawCursor { get; set; }
		public System.Type DrawDesignerType { get; set; }
		public System.Type EditDesignerType { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public AnnObject Object { get; set; }
		public System.Type RunDesignerType { get; set; }
		public System.Windows.Forms.ToolBarButton ToolBarButton { get; set; }
		public System.Drawing.Image ToolBarImage { get; set; }
		public string ToolBarToolTipText { get; set; }
		public bool UseRotateControlPoints { get; set; }
	}

	public partial class AnnBeforeObjectChangedEventArgs
	{
		public bool Cancel { get; set; }
		public AnnObjectChangedType ChangeType { get; set; }
		public AnnDesigner Designer { get; set; }
		public Leadtools.RasterCollection<AnnObject> Objects { get; set; }
	}

	public partial class AnnButtonObject : AnnObject
	{
		public AnnButtonObject() { }
		public bool Pushed { get; set; }
	}

	public partial class AnnButtonRunDesigner : AnnRunDesigner
	{
		public AnnButtonRunDesigner() { }
	}

	public partial class AnnClosedCurveObject : AnnObject
	{
		public AnnClosedCurveObject() { }
		public float Tension { get; set; }
	}

	public partial class AnnControlPoint
	{
		public string Name { get; set; }
		/// <summary>
		/// Clone and Create return null, Draw draws nothing and HitTest is always false in this
		/// stub; the toolkit copies, draws and hit-tests the control point.
		/// </summary>
		public object Clone() { return default(object); }
		public AnnControlPoint Create() { return default(AnnControlPoint); }
		public void Draw(System.Drawing.Graphics a0, AnnPoint a1, AnnUnitConverter a2) { }
		public System.Drawing.Rectangle GetInvalidRectangle(AnnPoint a0, AnnUnitConverter a1) { return default(System.Drawing.Rectangle); }
		public bool HitTest(AnnPoint a0, AnnPoint a1, AnnUnitConverter a2, int a3) { return default(bool); }
	}

	public partial class AnnCrossProductDrawDesigner : AnnDrawDesigner
	{
		public AnnCrossProductDrawDesigner() { }
	}

	public partial class AnnCrossProductEditDesigner : AnnEditDesigner
	{
		public AnnCrossProductEditDesigner() { }
	}

	public partial class AnnCrossProductObject : AnnObject
	{
		public AnnCrossProductObject() { }
		public float DpiX { get; set; }
		public float DpiY { get; set; }
		public AnnPoint FirstEndPoint { get; set; }
		public AnnPoint FirstStartPoint { get; set; }
		public AnnLength GaugeLength { get; set; }
		public AnnPoint IntersectionPoint { get; set; }
		public AnnUnit MeasurementUnit { get; set; }
		public int Precision { get; set; }
		public bool RulerImplemented { get; set; }
		public AnnPoint SecondEndPoint { get; set; }
		public AnnPoint SecondStartPoint { get; set; }
		public bool ShowGauge { get; set; }
		public bool ShowLength { get; set; }
		public bool ShowTickMarks { get; set; }
		public AnnLength TickMarksLength { get; set; }
		public string UnitAbbreviation { get; set; }
		/// <summary>
		/// Neither update method changes IntersectionPoint or the second points here, so these keep
		/// what was set on them.
		/// </summary>
		public void UpdateIntersectionPoint() { }
		public void UpdateSecondPoints() { }
	}

	public partial class AnnCurveObject : AnnObject
	{
		public AnnCurveObject() { }
		public float Tension { get; set; }
	}

	public partial class AnnDesigner
	{
		public bool ClipCursor { get; set; }
		public AnnContainer Container { get; set; }
		public System.Windows.Forms.Control Owner { get; set; }
		public void Cancel() { }
		/// <summary>
		/// All these input methods return false in this stub and move nothing; in the toolkit they
		/// return whether the designer handled the event.
		/// </summary>
		public bool DoubleClick(System.EventArgs a0) { return default(bool); }
		public bool KeyDown(System.Windows.Forms.KeyEventArgs a0) { return default(bool); }
		public bool MouseDown(System.Windows.Forms.MouseEventArgs a0) { return default(bool); }
		public bool MouseMove(System.Windows.Forms.MouseEventArgs a0) { return default(bool); }
		public bool MouseUp(System.Windows.Forms.MouseEventArgs a0) { return default(bool); }
	}

	public partial class AnnDottedEllipseControlPoint : AnnControlPoint
	{
		public AnnDottedEllipseControlPoint() { }
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo a0, System.Runtime.Serialization.StreamingContext a1) { }
	}

	public partial class AnnDrawDesigner : AnnDesigner
	{
		public bool ExtendedMode { get; set; }
		public System.Windows.Forms.Keys ExtendedModeModifierKey { get; set; }
		public AnnObject ObjectTemplate { get; set; }
		public event EventHandler<AnnDrawDesignerEventArgs> Draw;
	}

	public partial class AnnDrawDesignerEventArgs
	{
		public bool Cancel { get; set; }
		public AnnObject Object { get; set; }
		public AnnDesignerOperationStatus OperationStatus { get; set; }
	}

	public partial class AnnEditDesigner : AnnDesigner
	{
		public int ControlPointCount { get; set; }
		public int ControlPointIndex { get; set; }
		public Leadtools.RasterCollection<AnnControlPoint> ControlPoints { get; set; }
		public int ControlPointsHitTestBuffer { get; set; }
		public AnnObject EditObject { get; set; }
		public System.Drawing.Rectangle EditObjectInvalidRectangle { get; set; }
		public AnnPen FramePen { get; set; }
		public bool HasStarted { get; set; }
		public int HitTestBuffer { get; set; }
		public string HitTestObject { get; set; }
		public bool MaintainAspectRatio { get; set; }
		public AnnEditDesignerOperation Operation { get; set; }
		public bool Rotate { get; set; }
		public AnnControlPoint RotateCenterControlPoint { get; set; }
		public AnnPoint RotateCenterControlPointLocation { get; set; }
		public AnnControlPoint RotateGripperControlPoint { get; set; }
		public AnnPoint RotateGripperControlPointLocation { get; set; }
		public AnnPen RotateLinePen { get; set; }
		public System.Windows.Forms.Keys RotateModifierKey { get; set; }
		public bool UseRotateControlPoints { get; set; }
		public void End() { }
		public AnnPoint[] GetControlPointsLocation() { return default(AnnPoint[]); }
		public void Start() { }
		public event EventHandler<AnnEditDesignerEventArgs> Edit;
	}

	public partial class AnnEditDesignerEventArgs
	{
		public bool Cancel { get; set; }
		public object HitTestObject { get; set; }
		public int MoveControlPointIndex { get; set; }
		public AnnObject Object { get; set; }
		public AnnEditDesignerOperation Operation { get; set; }
		public AnnDesignerOperationStatus OperationStatus { get; set; }
	}

	public partial class AnnEllipseControlPoint : AnnControlPoint
	{
		public AnnEllipseControlPoint() { }
	}

	public partial class AnnEncryptObject : AnnRectangleObject
	{
		public AnnEncryptObject() { }
		public bool CanDecrypt { get; set; }
		public bool CanEncrypt { get; set; }
		public static AnnPicture DefaultPrimaryPicture { get; set; }
		public static AnnPicture DefaultSecondaryPicture { get; set; }
		public bool Encryptor { get; set; }
		public bool IsEncrypted { get; set; }
		public int Key { get; set; }
		public AnnPicture PrimaryPicture { get; set; }
		public bool ResetKeyIfApplied { get; set; }
		public AnnPicture SecondaryPicture { get; set; }
		public bool SerializeKeyIfEncrypted { get; set; }
		public static bool UseOriginalPrimaryPicture { get; set; }
		public static bool UseOriginalSecondaryPicture { get; set; }
		public void Apply(Leadtools.WinForms.RasterImageViewer a0) { }
	}

	public partial class AnnFreehandDrawDesigner : AnnDrawDesigner
	{
		public AnnFreehandDrawDesigner() { }
		public int Spacing { get; set; }
	}

	public partial class AnnFreehandHotspotObject : AnnObject
	{
		public AnnFreehandHotspotObject() { }
		public AnnPicture Picture { get; set; }
	}

	public partial class AnnGroupEditDesigner : AnnEditDesigner
	{
		public AnnGroupEditDesigner() { }
		public bool ProportionalScaling { get; set; }
	}

	public partial class AnnGroupObject : AnnObject
	{
		public AnnGroupObject() { }
		public bool Acute { get; set; }
		public System.Drawing.StringAlignment Alignment { get; set; }
		public int AnglePrecision { get; set; }
		public AnnAngularUnit AngularUnit { get; set; }
		public string AngularUnitAbbreviation { get; set; }
		public AnnLength ArcRadius { get; set; }
		public float DpiX { get; set; }
		public float DpiY { get; set; }
		public AnnLength EdgeMargin { get; set; }
		public AnnPen FrameBackPen { get; set; }
		public AnnPen FrameForePen { get; set; }
		public AnnLength GaugeLength { get; set; }
		public System.Drawing.StringAlignment LineAlignment { get; set; }
		public AnnUnit MeasurementUnit { get; set; }
		public AnnPen ObjectPen { get; set; }
		public Leadtools.RasterCollection<AnnObject> Objects { get; set; }
		public int Precision { get; set; }
		public bool ProtractorImplemented { get; set; }
		public bool RulerImplemented { get; set; }
		public bool ShowAngle { get; set; }
		public bool ShowGauge { get; set; }
		public bool ShowLength { get; set; }
		public bool ShowTickMarks { get; set; }
		public bool Temporary { get; set; }
		public string Text { get; set; }
		public bool TextImplemented { get; set; }
		public AnnTextRotate TextRotate { get; set; }
		public AnnLength TickMarksLength { get; set; }
		public string UnitAbbreviation { get; set; }
		public void Ungroup() { }
	}

	public partial class AnnHiliteObject : AnnRectangleObject
	{
		public AnnHiliteObject() { }
		public System.Drawing.Color HiliteColor { get; set; }
	}

	public partial class AnnHotspotObject : AnnImageObject
	{
		public AnnHotspotObject() { }
		public static AnnPicture DefaultPicture { get; set; }
		public static bool UseOriginalPicture { get; set; }
	}

	public partial class AnnImageObject : AnnRectangleObject
	{
		public AnnImageObject() { }
		public AnnPicture Picture { get; set; }
	}

	public partial class AnnLineDrawDesigner : AnnDrawDesigner
	{
		public AnnLineDrawDesigner() { }
	}

	public partial class AnnLineEditDesigner : AnnEditDesigner
	{
		public AnnLineEditDesigner() { }
	}

	public partial class AnnNewGroupEditDesigner : AnnEditDesigner
	{
		public AnnNewGroupEditDesigner() { }
	}

	public partial class AnnNoteObject : AnnTextObject
	{
		public AnnNoteObject() { }
		public AnnLength ShadowBorderWidth { get; set; }
	}

	public partial class AnnObject
	{
		public int GripperDistance { get; set; }
		public AnnGroupObject Group { get; set; }
		public System.Drawing.Color NameBackColor { get; set; }
		public AnnFont NameFont { get; set; }
		public System.Drawing.Color NameForeColor { get; set; }
		public AnnPoint NameOffset { get; set; }
		public bool NameRestrict { get; set; }
		public bool NameVisible { get; set; }
		public System.Drawing.Drawing2D.Matrix PhysicalTransform { get; set; }
		public AnnPoint RotateCenter { get; set; }
		public AnnPoint RotateGripper { get; set; }
		public bool SerializePassword { get; set; }
		public AnnTransformObjectMode TransformObjectMode { get; set; }
		public int Win32ObjectId { get; set; }
		public void ResetRotatePoints() { }
		public void RestoreOriginalLocation() { }
		public void RestrictName() { }
		public void SaveOriginalLocation() { }
		public void TransformRotatePoints(AnnTransformer a0) { }
	}

	public partial class AnnPointDrawDesigner : AnnDrawDesigner
	{
		public AnnPointDrawDesigner() { }
	}

	public partial class AnnPointEditDesigner : AnnEditDesigner
	{
		public AnnPointEditDesigner() { }
	}

	public partial class AnnPointObject : AnnObject
	{
		public AnnPointObject() { }
		public AnnPoint CenterPoint { get; set; }
		public static AnnPicture DefaultPicture { get; set; }
		public AnnPicture Picture { get; set; }
		public AnnLength Radius { get; set; }
		public bool ShowPicture { get; set; }
		public static bool UseOriginalPicture { get; set; }
	}

	public partial class AnnPointerObject : AnnObject
	{
		public AnnPointerObject() { }
	}

	public partial class AnnPolyRulerObject : AnnPolylineObject
	{
		public AnnPolyRulerObject() { }
		public float DpiX { get; set; }
		public float DpiY { get; set; }
		public AnnLength GaugeLength { get; set; }
		public AnnUnit MeasurementUnit { get; set; }
		public int Precision { get; set; }
		public bool RulerImplemented { get; set; }
		public bool ShowGauge { get; set; }
		public bool ShowLength { get; set; }
		public bool ShowTickMarks { get; set; }
		public AnnLength TickMarksLength { get; set; }
		public string UnitAbbreviation { get; set; }
	}

	public partial class AnnPolylineDrawDesigner : AnnDrawDesigner
	{
		public AnnPolylineDrawDesigner() { }
	}

	public partial class AnnPolylineEditDesigner : AnnEditDesigner
	{
		public AnnPolylineEditDesigner() { }
		public int ControlPointsGap { get; set; }
		public bool ShowControlPoints { get; set; }
	}

	public partial class AnnProtractorDrawDesigner : AnnDrawDesigner
	{
		public AnnProtractorDrawDesigner() { }
	}

	public partial class AnnProtractorEditDesigner : AnnEditDesigner
	{
		public AnnProtractorEditDesigner() { }
	}

	public partial class AnnProtractorObject : AnnPolyRulerObject
	{
		public AnnProtractorObject() { }
		public bool Acute { get; set; }
		public int AnglePrecision { get; set; }
		public AnnAngularUnit AngularUnit { get; set; }
		public string AngularUnitAbbreviation { get; set; }
		public AnnLength ArcRadius { get; set; }
		public AnnPoint CenterPoint { get; set; }
		public AnnPoint FirstPoint { get; set; }
		public float ProtractorAngle { get; set; }
		public bool ProtractorImplemented { get; set; }
		public AnnPoint SecondPoint { get; set; }
		public bool ShowAngle { get; set; }
	}

	public partial class AnnRectangleControlPoint : AnnControlPoint
	{
		public AnnRectangleControlPoint() { }
		public AnnSize Size { get; set; }
	}

	public partial class AnnRectangleDrawDesigner : AnnDrawDesigner
	{
		public AnnRectangleDrawDesigner() { }
	}

	public partial class AnnRectangleEditDesigner : AnnEditDesigner
	{
		public AnnRectangleEditDesigner() { }
	}

	public partial class AnnRedactionObject : AnnRectangleObject
	{
		public AnnRedactionObject() { }
		public bool IsRealized { get; set; }
		public void Realize(Leadtools.WinForms.RasterImageViewer a0) { }
		public void Restore(Leadtools.WinForms.RasterImageViewer a0) { }
	}

	public partial class AnnRubberStampObject : AnnStampObject
	{
		public AnnRubberStampObject() { }
		public AnnRubberStampType Type { get; set; }
		/// <summary>
		/// GetDefaultPicture returns null for every stamp type, and the setters ignore their
		/// arguments, so a picture or flag set through them is never read back; the toolkit keeps
		/// these values per stamp type.
		/// </summary>
		public static AnnPicture GetDefaultPicture(AnnRubberStampType a0) { return default(AnnPicture); }
		public static bool GetUseNewPicture(AnnRubberStampType a0) { return default(bool); }
		public static bool GetUseOriginalPicture(AnnRubberStampType a0) { return default(bool); }
		public static void SetDefaultPicture(AnnRubberStampType a0, AnnPicture a1) { }
		public static void SetUseNewPicture(AnnRubberStampType a0, bool a1) { }
		public static void SetUseOriginalPicture(AnnRubberStampType a0, bool a1) { }
	}

	public partial class AnnRulerObject : AnnPolyRulerObject
	{
		public AnnRulerObject() { }
		/// <summary>
		/// Returns null in this stub; the toolkit measures the length between the two points in the
		/// given unit.
		/// </summary>
		public static AnnLength GetRulerLength(AnnPoint a0, AnnPoint a1, AnnUnit a2, AnnUnitConverter a3) { return default(AnnLength); }
	}

	public partial class AnnRunDesigner : AnnDesigner
	{
		public AnnRunDesigner() { }
		public bool HasStarted { get; set; }
		public int HitTestBuffer { get; set; }
		public AnnObject Object { get; set; }
		public void End() { }
		public void Start() { }
		public event EventHandler<AnnRunDesignerEventArgs> Run;
	}

	public partial class AnnRunDesignerEventArgs
	{
		public bool Cancel { get; set; }
		public AnnObject Object { get; set; }
		public AnnDesignerOperationStatus OperationStatus { get; set; }
	}

	public partial class AnnStampObject : AnnTextObject
	{
		public AnnStampObject() { }
		public AnnPicture Picture { get; set; }
	}

	public partial class AnnTextDrawDesigner : AnnDrawDesigner
	{
		public AnnTextDrawDesigner() { }
		public string DefaultText { get; set; }
	}

	public partial class AnnTextPointerDrawDesigner : AnnDrawDesigner
	{
		public AnnTextPointerDrawDesigner() { }
		public string DefaultText { get; set; }
	}

	public partial class AnnTextPointerEditDesigner : AnnEditDesigner
	{
		public AnnTextPointerEditDesigner() { }
	}

	public partial class AnnTextPointerObject : AnnTextObject
	{
		public AnnTextPointerObject() { }
		public bool FixedPointer { get; set; }
		public AnnPoint PointerPosition { get; set; }
	}

	public partial class AnnTextRollupObject : AnnNoteObject
	{
		public AnnTextRollupObject() { }
		public bool Expanded { get; set; }
	}

	public partial class AnnTextRollupRunDesigner : AnnRunDesigner
	{
		public AnnTextRollupRunDesigner() { }
	}
}
