using System;
using System.Runtime.InteropServices;


namespace LorraVan
{
	#region Declarations

	#region Enums

	/// <summary>
	/// COM clients bind to this GUID and to the numeric values below, so members may be added at
	/// the end but existing values must never be renumbered or reused.
	/// </summary>
	[ComVisible(true), Guid("0165200D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnGetGraphicsPathMode
	{
		DrawObject = 0,
		HitTest = 1,
		Bound = 2,
		RunMode = 3,
	}

	/// <summary>
	/// Tells handlers which kind of change an object is about to undergo or has undergone; the
	/// value travels through OnBeforeObjectChanged and OnAfterObjectChanged, so the numbers are
	/// part of the COM contract.
	/// </summary>
	[ComVisible(true), Guid("01652001-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnObjectChangedType
	{
		/// <summary>
		/// None is zero so that an uninitialized value reads as no change.
		/// </summary>
		None = 0,
		BringToFront = 1,
		SendToBack = 2,
		Delete = 3,
		Lock = 4,
		Unlock = 5,
		Paste = 6,
		Flip = 7,
		RealizeRedaction = 8,
		RestoreRedaction = 9,
		ApplyEncryptor = 10,
		ApplyDecryptor = 11,
		Name = 12,
		Hyperlink = 13,
		Text = 14,
		Picture = 15,
		Pictures = 16,
		Ruler = 17,
		Pen = 18,
		Brush = 19,
		Font = 20,
		Encrypt = 21,
		Polygon = 22,
		Curve = 23,
		Protractor = 24,
		RubberStamp = 25,
		Point = 26,
		Audio = 27,
		ControlPoints = 28,
		Hilite = 29,
		DesignerDraw = 30,
		DesignerEdit = 31,
		ResetRotatePoints = 32,
		Fixed = 33,
	};

	/// <summary>
	/// Numbering starts at 1, so zero is not a valid object type and can serve callers as an unset
	/// value.
	/// </summary>
	[ComVisible(true), Guid("01652217-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnObjectsTypes
	{
		AnnAudioObject = 1,
		AnnButtonObject = 2,
		AnnClosedCurveObject = 3,
		AnnCrossProductObject = 4,
		AnnCurveObject = 5,
		AnnEllipseObject = 6,
		AnnEncryptObject = 7,
		AnnFreehandHotspotObject = 8,
		AnnGroupObject = 9,
		AnnHiliteObject = 10,
		AnnHotspotObject = 11,
		AnnImageObject = 12,
		AnnLineObject = 13,
		AnnNoteObject = 14,
		AnnPointObject = 15,
		AnnPointerObject = 16,
		AnnPolygonObject = 17,
		AnnPolylineObject = 18,
		AnnPolyRulerObject = 19,
		AnnProtractorObject = 20,
		AnnRectangleObject = 21,
		AnnRedactionObject = 22,
		AnnRubberStampObject = 23,
		AnnRulerObject = 24,
		AnnStampObject = 25,
		AnnTextObject = 26,
		AnnTextPointerObject = 27,
		AnnTextRollupObject = 28,
	}

	/// <summary>
	/// TopLeftPixel takes the transparent color from the image itself instead of from a supplied
	/// color.
	/// </summary>
	[ComVisible(true), Guid("0165200C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnPictureTransparentMode
	{
		None = 0,
		UseColor = 1,
		TopLeftPixel = 2,
	}

	/// <summary>
	/// Values are stored by clients and passed back through CurrentRubberStampType, so their order
	/// is fixed; insert new stamp types only after Void.
	/// </summary>
	[ComVisible(true), Guid("01652010-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnRubberStampType
	{
		Approved = 0,
		Assigned = 1,
		Checked = 2,
		Client = 3,
		Copy = 4,
		Draft = 5,
		Extended = 6,
		Fax = 7,
		Faxed = 8,
		Important = 9,
		Invoice = 10,
		Notice = 11,
		Official = 12,
		OnFile = 13,
		Paid = 14,
		Passed = 15,
		Pending = 16,
		Processed = 17,
		Received = 18,
		Rejected = 19,
		Release = 20,
		Sent = 21,
		Shipped = 22,
		TopSecret = 23,
		Urgent = 24,
		Void = 25,
	}

	/// <summary>
	/// The single member has no explicit value and so is zero; adding members before it would shift
	/// its value for existing clients.
	/// </summary>
	[ComVisible(true), Guid("0165200B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnRunDesignerEventsIDs
	{
		OnRun,
	}

	/// <summary>
	/// These values are held in IAnnAutomationObject.RunDesignerType; numbering starts at 1,
	/// leaving zero as no run designer.
	/// </summary>
	[ComVisible(true), Guid("0165225F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnRunDesignersTypes
	{
		AnnNoneRunDesigner = 0,
		AnnAudioRunDesigner = 1,
		AnnButtonRunDesigner = 2,
		AnnTextRollupRunDesigner = 3,
	}

	/// <summary>
	/// The values are quarter turns (0 to 3), not degrees, so Rotate90 is 1 rather than 90.
	/// </summary>
	[ComVisible(true), Guid("01652011-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnTextRotate
	{
		Rotate0 = 0,
		Rotate90 = 1,
		Rotate180 = 2,
		Rotate270 = 3,
	}

	/// <summary>
	/// Selects how a transform is applied, independent of the operation given by
	/// AnnTransformObjectOperation.
	/// </summary>
	[ComVisible(true), Guid("0165200E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnTransformObjectMode
	{
		Auto = 0,
		Points = 1,
		PointsAndRotate = 2,
	}

	[ComVisible(true), Guid("0165200F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnTransformObjectOperation
	{
		Translate = 0,
		Scale = 1,
		Rotate = 2,
	}

	/// <summary>
	/// Display and Document name coordinate spaces rather than physical lengths, and the two Smart
	/// values pick a unit system, so only values from Inch upward are fixed measures.
	/// </summary>
	[ComVisible(true), Guid("01652012-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnUnit
	{
		Display = 0,
		Document = 1,
		SmartEnglish = 2,
		SmartMetric = 3,
		Inch = 4,
		Millimeter = 5,
		Pixel = 6,
		Point = 7,
		Feet = 8,
		Yard = 9,
		Micrometer = 10,
		Centimeter = 11,
		Meter = 12,
		Twip = 13,
	}

	/// <summary>
	/// Design edits annotations while Run triggers run designers such as audio playback; changes
	/// raise OnUserModeChanged.
	/// </summary>
	[ComVisible(true), Guid("01652006-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnUserMode
	{
		Design = 0,
		Run = 1,
	}

	#endregion //#region Enums

	#region Delegates

	#region Param

	/// <summary>
	/// These delegates mirror the event interfaces below; the parameter lists must stay identical
	/// so managed handlers and COM sinks see the same arguments.
	/// </summary>
	public delegate void CurrentDesignerChangedDelegate();
	/// <summary>
	/// Setting cancel to true stops the pending change; the flag is passed by reference so the
	/// handler's choice reaches the caller.
	/// </summary>
	public delegate void BeforeObjectChangedDelegate(AnnObjectChangedType changeType, AnnDesigner designer, ref bool cancel);

	/// <summary>
	/// The device context arrives as a 32-bit int, matching the handle width COM clients pass.
	/// </summary>
	public delegate void BeforeDrawingObjectsDelegate(int hdc);

#if DRAW_DELEGATE_REPEAT // DrawDelegate is built from LorraVan.Designers.cs, whose AnnDrawDesigner raises it
	public delegate void DrawDelegate(AnnObject obj, AnnDesignerOperationStatus operationStatus, ref bool cancel);
#endif
	/// <summary>
	/// moveControlPointIndex identifies the control point being dragged for a move operation.
	/// </summary>
	public delegate void EditDelegate(AnnObject obj, AnnEditDesignerOperation operation, int moveControlPointIndex, AnnDesignerOperationStatus operationStatus, string hitTestObject, ref bool cancel);

	public delegate void CurrentObjectIdChangedDelegate();
	public delegate void CurrentRubberStampTypeChangedDelegate();
	
	#endregion //#region Param
	
	#endregion //#region Delegates

	#region Interfaces

	#region Exposed by Native

	#region IAnnAudioObject
	
	/// <summary>
	/// Dispatch-only interface: late-bound clients call members by DispId, so the ids must stay
	/// stable; ids start at 2 here.
	/// </summary>
	[ComVisible(true), Guid("01650039-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAudioObject
	{
		[DispId(2)]
		AnnPicture Picture
		{
			get;
			set;
		}

		[DispId(3)]
		string FileName
		{
			get;
			set;
		}

		[DispId(4)]
		bool IsPlaying
		{
			get;
		}

		[DispId(5)]
		bool CanPlay
		{
			get;
		}

		[DispId(6)]
		int Win32ObjectId
		{
			get;
		}

		[DispId(7)]
		AnnPicture DefaultPicture
		{
			get;
			set;
		}

		[DispId(8)]
		bool UseOriginalPicture
		{
			get;
			set;
		}

		/// <summary>
		/// Takes .NET serialization types, which late-bound COM clients cannot easily construct.
		/// </summary>
		[DispId(9)]
		void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
		[DispId(10)]
		AnnAudioObject Clone();
		[DispId(11)]
		void Stop();
		[DispId(12)]
		void Play();
		/// <summary>
		/// Exposes the same object through its image-object interface.
		/// </summary>
		[DispId(13)]
		IAnnImageObject AnnImageObject
		{
			get;
		}
	}

	#endregion //#region IAnnAudioObject

	#region IAnnAudioRunDesigner

	[ComVisible(true), Guid("0165002A-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAudioRunDesigner
	{
		[DispId(1)]
		IAnnRunDesigner AnnRunDesigner
		{
			get;
		}
	}

	#endregion //#region IAnnAudioRunDesigner

	#region IAnnBrush

	/// <summary>
	/// Create builds a System.Drawing brush sized to rect in units resolved by converter.
	/// </summary>
	[ComVisible(true), Guid("01650030-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnBrush
	{
		[DispId(1)]
		System.Drawing.Brush Create(AnnUnitConverter converter, AnnRectangle rect);
		[DispId(2)]
		AnnBrush Clone();
		[DispId(3)]
		AnnBrushTypes GetObjectType();
		[DispId(4)]
		AnnSolidBrush GetSolidBrushObject(AnnBrush obj);
		[DispId(5)]
		AnnHatchBrush GetHatchBrushObject(AnnBrush obj);
	}
	
	#endregion //#region IAnnBrush
	
	#endregion //#region Exposed by Native

	#region Exposed by Managed
	
	#region IAnnAutomation

	/// <summary>
	/// Dispatch interface for one automation bound to a viewer; DispIds are the binary contract
	/// with scripting clients and must not change.
	/// </summary>
	[ComVisible(true), Guid("01650001-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAutomation
	{
		/// <summary>
		/// Stands in for a constructor because COM activation cannot pass arguments, so this must
		/// be called before any other member is used.
		/// </summary>
		[DispId(1)]
		void Ctor(AnnAutomationManager automationManager, SytaRio.RasterImageViewer viewer);
		[DispId(2)]
		int UndoCapacity
		{
			get; 
			set;
		}
		[DispId(3)]
		AnnAutomationManager Manager
		{
			get; 
		}
		[DispId(4)]
		SytaRio.RasterImageViewer Viewer
		{
			get; 
		}
		[DispId(5)]
		AnnContainer Container
		{
			get; 
		}
		[DispId(6)]
		bool Active
		{
			get; 
			set;
		}
		[DispId(7)]
		AnnDesigner CurrentDesigner
		{
			get; 
		}
		[DispId(8)]
		bool ImageDirty
		{
			get; 
			set;
		}
		[DispId(9)]
		string ClipboardObjectFormat
		{
			get; 
		}
		[DispId(10)]
		bool CanCopy
		{
			get; 
		}
		[DispId(11)]
		bool CanPaste
		{
			get; 
		}
		[DispId(12)]
		bool CanDelete
		{
			get; 
		}
		[DispId(13)]
		AnnObject CurrentEditObject
		{
			get; 
		}
		[DispId(14)]
		bool CanUndo
		{
			get; 
		}
		[DispId(15)]
		bool CanRedo
		{
			get; 
		}
		[DispId(16)]
		bool CanGroup
		{
			get; 
		}
		[DispId(17)]
		bool CanUngroup
		{
			get; 
		}
		[DispId(18)]
		bool CanSelectAll
		{
			get; 
		}
		[DispId(19)]
		bool CanSelectNone
		{
			get; 
		}
		[DispId(20)]
		bool CanBringToFront
		{
			get; 
		}
		[DispId(21)]
		bool CanBringToFirst
		{
			get; 
		}
		[DispId(22)]
		bool CanSendToBack
		{
			get; 
		}
		[DispId(23)]
		bool CanSendToLast
		{
			get; 
		}
		[DispId(24)]
		bool CanRotate
		{
			get; 
		}
		[DispId(25)]
		bool Rotate
		{
			get; 
			set;
		}
		[DispId(26)]
		bool CanShowObjectPropertiesDialog
		{
			get; 
		}
		[DispId(27)]
		bool CanShowObjectContextMenu
		{
			get; 
		}
		[DispId(28)]
		bool CanLock
		{
			get; 
		}
		[DispId(29)]
		bool CanUnlock
		{
			get; 
		}
		[DispId(30)]
		bool CanRealizeRedaction
		{
			get; 
		}
		[DispId(31)]
		bool CanRestoreRedaction
		{
			get;
		}
		[DispId(32)]
		bool CanRealizeAllRedactions
		{
			get;
		}
		[DispId(33)]
		bool CanRestoreAllRedactions
		{
			get;
		}
		[DispId(34)]
		bool CanApplyEncryptor
		{
			get;
		}
		[DispId(35)]
		bool CanApplyDecryptor
		{
			get;
		}
		[DispId(36)]
		bool CanApplyAllEncryptors
		{
			get;
		}
		[DispId(37)]
		bool CanApplyAllDecryptors
		{
			get;
		}
		[DispId(38)]
		bool CanFlip
		{
			get;
		}
		[DispId(39)]
		bool CanPlayAudio
		{
			get;
		}
		[DispId(40)]
		bool ObjectsDirty
		{
			get;
			set;
		}
		[DispId(41)]
		bool CanResetRotatePoints
		{
			get;
		}
		[DispId(42)]
		void Dispose();
		[DispId(43)]
		AnnContainer DetachContainer();
		[DispId(44)]
		void AttachContainer(AnnContainer container);
		/// <summary>
		/// When group is true, editing begins on the object as part of a group.
		/// </summary>
		[DispId(45)]
		void StartEditing(AnnObject annObject, bool group);
		[DispId(46)]
		void Copy();
		[DispId(47)]
		void Paste();
		[DispId(48)]
		void Delete();
		/// <summary>
		/// BeginUndo opens an undo step that must be closed by EndUndo or dropped by CancelUndo, so
		/// several changes undo as one.
		/// </summary>
		[DispId(49)]
		void BeginUndo();
		[DispId(50)]
		void EndUndo(); 
		[DispId(51)]
		void CancelUndo();
		[DispId(52)]
		void Undo();
		[DispId(53)]
		void Redo();
		[DispId(54)]
		void Group();
		[DispId(55)]
		void Ungroup();
		[DispId(56)]
		void SelectAll();
		[DispId(57)]
		void SelectNone();
		[DispId(58)]
		void Cancel();
		/// <summary>
		/// first chooses moving to the very top rather than one step forward; CanBringToFirst and
		/// CanBringToFront gate the two cases.
		/// </summary>
		[DispId(59)]
		void BringToFront(bool first);
		/// <summary>
		/// last chooses moving to the very bottom rather than one step back, matching CanSendToLast
		/// and CanSendToBack.
		/// </summary>
		[DispId(60)]
		void SendToBack(bool last);
		[DispId(61)]
		void ShowObjectPropertiesDialog();
		[DispId(62)]
		void ShowContextMenu(RalteRex.Point pos);
		[DispId(63)]
		void ShowObjectContextMenu(RalteRex.Point pos);
		[DispId(64)]
		void Lock();
		[DispId(65)]
		void Unlock();
		[DispId(66)]
		void RealizeRedaction();
		[DispId(67)]
		void RestoreRedaction();
		[DispId(68)]
		void RealizeAllRedactions();
		[DispId(69)]
		void RestoreAllRedactions();
		[DispId(70)]
		void ApplyEncryptor();
		[DispId(71)]
		void ApplyDecryptor();
		[DispId(72)]
		void ApplyAllEncryptors();
		[DispId(73)]
		void ApplyAllDecryptors();
		[DispId(74)]
		void Flip(bool horizontal);
		[DispId(75)]
		void PlayAudio();
		[DispId(76)]
		void Realize();
		[DispId(77)]
		void ResetRotatePoints();
		/// <summary>
		/// Events are raised only when enabled here, letting clients skip callbacks they do not
		/// handle.
		/// </summary>
		[DispId(78)]
		void EnableEvent(AnnAutomationEventsIDs EventNameStringId);
		[DispId(79)]
		void DisableEvent(AnnAutomationEventsIDs EventNameStringId);
		/// <summary>
		/// Indexed accessor paired with AnnObjectCount, since IDispatch clients cannot enumerate a
		/// .NET collection directly.
		/// </summary>
		[DispId(80)]
		IAnnObjectIndexProperty AnnObject
		{
			get;
		}
		[DispId(81)]
		int AnnObjectCount
		{
			get;
		}
	}

	#endregion //#region IAnnAutomation

	#region IAnnAutomationManager

	/// <summary>
	/// Dispatch interface for the manager shared by all automations; the ObjectId properties return
	/// the ids used with CurrentObjectId and FindObject.
	/// </summary>
	[ComVisible(true), Guid("01650003-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAutomationManager
	{
		[DispId(1)]
		int GroupObjectId
		{
			get;
		}
		[DispId(2)]
		int SelectObjectId
		{
			get;
		}
		[DispId(3)]
		int LineObjectId
		{
			get;
		}
		[DispId(4)]
		int RectangleObjectId
		{
			get;
		}
		[DispId(5)]
		int EllipseObjectId
		{
			get;
		}
		[DispId(6)]
		int PolylineObjectId
		{
			get;
		}
		[DispId(7)]
		int PolygonObjectId
		{
			get;
		}
		[DispId(8)]
		int CurveObjectId
		{
			get;
		}
		[DispId(9)]
		int ClosedCurveObjectId
		{
			get;
		}
		[DispId(10)]
		int PointerObjectId
		{
			get;
		}
		[DispId(11)]
		int FreehandObjectId
		{
			get;
		}
		[DispId(12)]
		int HiliteObjectId
		{
			get;
		}
		[DispId(13)]
		int TextObjectId
		{
			get;
		}
		[DispId(14)]
		int TextRollupObjectId
		{
			get;
		}
		[DispId(15)]
		int TextPointerObjectId
		{
			get;
		}
		[DispId(16)]
		int NoteObjectId
		{
			get;
		}
		[DispId(17)]
		int StampObjectId
		{
			get;
		}
		[DispId(18)]
		int RubberStampObjectId
		{
			get;
		}
		[DispId(19)]
		int HotspotObjectId
		{
			get;
		}
		[DispId(20)]
		int FreehandHotspotObjectId
		{
			get;
		}
		[DispId(21)]
		int ButtonObjectId
		{
			get;
		}
		[DispId(22)]
		int PointObjectId
		{
			get;
		}
		[DispId(23)]
		int RulerObjectId
		{
			get;
		}
		[DispId(24)]
		int PolyRulerObjectId
		{
			get;
		}
		[DispId(25)]
		int ProtractorObjectId
		{
			get;
		}
		[DispId(26)]
		int CrossProductObjectId
		{
			get;
		}
		[DispId(27)]
		int RedactionObjectId
		{
			get;
		}
		[DispId(28)]
		int EncryptObjectId
		{
			get;
		}
		[DispId(29)]
		int AudioObjectId
		{
			get;
		}
		[DispId(30)]
		int UserObjectId
		{
			get;
		}
		/// <summary>
		/// DispId 31 is skipped; the gap keeps later ids where clients expect them.
		/// </summary>
		[DispId(32)]
		IReadonlyAnnAutomationIndexProperty  Automations
		{
			get;
		}
		[DispId(33)]
		IReadonlyAnnAutomationObjectIndexProperty Objects
		{
			get;
		}
		[DispId(34)]
		System.Windows.Forms.ContextMenu RubberStampButtonDropDownContextMenu
		{
			get;
			set;
		}
		[DispId(35)]
		System.Windows.Forms.ContextMenu ContextMenu
		{
			get; 
			set;
		}
		[DispId(36)]
		Toolbar ToolBar
		{
			get;
		}
		[DispId(37)]
		int CurrentObjectId
		{
			get; 
			set;
		}
		[DispId(38)]
		AnnRubberStampType CurrentRubberStampType
		{
			get; 
			set;
		}
		[DispId(39)]
		AnnUserMode UserMode
		{
			get; 
			set;
		}
		/// <summary>
		/// The three hit-test buffers are separate tolerances for editing, control points and run
		/// mode.
		/// </summary>
		[DispId(40)]
		int EditHitTestBuffer
		{
			get; 
			set;
		}
		[DispId(41)]
		int ControlPointsHitTestBuffer
		{
			get; 
			set;
		}
		[DispId(42)]
		int RunHitTestBuffer
		{
			get; 
			set;
		}
		[DispId(43)]
		RalteRex.Cursors SelectObjectCursor
		{
			get; 
			set;
		}
		[DispId(44)]
		RalteRex.Cursors SelectedObjectCursor
		{
			get; 
			set;
		}
		[DispId(45)]
		RalteRex.Cursors ControlPointCursor
		{
			get; 
			set;
		}
		[DispId(46)]
		RalteRex.Cursors ControlPointNWSECursor
		{
			get; 
			set;
		}
		[DispId(47)]
		RalteRex.Cursors ControlPointNSCursor
		{
			get; 
			set;
		}
		[DispId(48)]
		RalteRex.Cursors ControlPointNESWCursor
		{
			get; 
			set;
		}
		[DispId(49)]
		RalteRex.Cursors ControlPointWECursor
		{
			get; 
			set;
		}
		[DispId(50)]
		RalteRex.Cursors SelectRectangleCursor
		{
			get; 
			set;
		}
		[DispId(51)]
		RalteRex.Cursors RunCursor
		{
			get; 
			set;
		}
		[DispId(52)]
		RalteRex.Cursors RotateCenterControlPointCursor
		{
			get; 
			set;
		}
		[DispId(53)]
		RalteRex.Cursors RotateGripperControlPointCursor
		{
			get; 
			set;
		}
		[DispId(54)]
		AnnPen RotateLinePen
		{
			get; 
			set;
		}
		[DispId(55)]
		AnnControlPoint ControlPoint
		{
			get; 
			set;
		}
		[DispId(56)]
		AnnControlPoint RotateCenterControlPoint
		{
			get; 
			set;
		}
		[DispId(57)]
		AnnControlPoint RotateGripperControlPoint
		{
			get; 
			set;
		}
		/// <summary>
		/// DispIds 58 and 59 are unused; later ids keep their values.
		/// </summary>
		[DispId(60)]
		System.Windows.Forms.Keys RotateModifierKey
		{
			get; 
			set;
		}
		[DispId(61)]
		bool ShowControlPoints
		{
			get; 
			set;
		}
		[DispId(62)]
		int ControlPointsGap
		{
			get; 
			set;
		}
		[DispId(63)]
		System.Windows.Forms.Keys ExtendedModeModifierKey
		{
			get; 
			set;
		}
		[DispId(64)]
		System.Windows.Forms.Keys MultiSelectModifierKey
		{
			get; 
			set;
		}
		/// <summary>
		/// This password is held as a plain string property readable by any client holding the
		/// manager.
		/// </summary>
		[DispId(65)]
		string RedactionRealizePassword
		{
			get; 
			set;
		}
		[DispId(66)]
		PelbeTix.RasterCodecs RasterCodecs
		{
			get; 
			set;
		}
		[DispId(67)]
		bool EditObjectAfterDraw
		{
			get; 
			set;
		}
		[DispId(68)]
		bool ShowTextObjectsPropertiesDialogAfterDraw
		{
			get; 
			set;
		}
		[DispId(69)]
		bool UseXPStyleToolBar
		{
			get; 
			set;
		}
		[DispId(70)]
		bool MaintainAspectRatio
		{
			get;
			set;
		}
		[DispId(71)]
		AnnPen GroupEditFrameBackPen
		{
			get; 
			set;
		}
		[DispId(72)]
		AnnPen GroupEditFrameForePen
		{
			get; 
			set;
		}
		[DispId(73)]
		AnnPen GroupEditObjectPen
		{
			get; 
			set;
		}
		[DispId(74)]
		void Dispose();
		[DispId(75)]
		void CreateToolBar();
		[DispId(76)]
		void CreateDefaultObjects();
		/// <summary>
		/// Looks up an automation object by one of the ids exposed above.
		/// </summary>
		[DispId(77)]
		AnnAutomationObject FindObject(int id);
		[DispId(78)]
		System.Windows.Forms.ContextMenu CreateDefaultObjectContextMenu(int id);
		[DispId(79)]
		void CurrentUICultureChanged();
		[DispId(80)]
		void EnableEvent(AnnAutomationManagerEventsIDs EventNameStringId);
		[DispId(81)]
		void DisableEvent(AnnAutomationManagerEventsIDs EventNameStringId);
		[DispId(82)]
		int AutomationsCount
		{
			get; 
		}
		[DispId(83)]
		int ObjectsCount
		{
			get; 
		}
	}

	#endregion //#region IAnnAutomationManager

	#region IAnnAutomationObject

	/// <summary>
	/// Describes one tool: its id, annotation template, designers and toolbar appearance. Ids here
	/// start at 2.
	/// </summary>
	[ComVisible(true), Guid("01650004-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAutomationObject
	{
		[DispId(2)]
		int Id 
		{
			get; 
			set;
		}
		[DispId(3)]
		string Name 
		{
			get; 
			set;
		}
		[DispId(4)]
		AnnObject Object 
		{
			get; 
			set;
		}
		[DispId(5)]
		AnnDrawDesignersTypes DrawDesignerType 
		{
			get; 
			set;
		}
		[DispId(6)]
		AnnEditDesignersTypes EditDesignerType 
		{
			get; 
			set;
		}
		[DispId(7)]
		AnnRunDesignersTypes RunDesignerType 
		{
			get; 
			set;
		}
		[DispId(8)]
		RalteRex.RasterImage ToolBarImage
		{
			get; 
			set;
		}
		[DispId(9)]
		string ToolBarToolTipText
		{
			get; 
			set;
		}
		[DispId(10)]
		System.Windows.Forms.ToolBarButton ToolBarButton
		{
			get; 
		}
		[DispId(11)]
		System.Windows.Forms.Cursor DrawCursor
		{
			get; 
			set;
		}
		[DispId(12)]
		System.Windows.Forms.ContextMenu ContextMenu
		{
			get;
			set;
		}
		[DispId(13)]
		bool UseRotateControlPoints
		{
			get;
			set;
		}
	}

	#endregion //#region IAnnAutomationObject

	#region IAnnAutomationEvents

	/// <summary>
	/// Event sink interface for one automation; the DispIds are what COM event handlers bind to.
	/// </summary>
	[ComVisible(true), Guid("01650000-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAutomationEvents
	{
		[DispId(1)]
		void OnCurrentDesignerChanged();
		/// <summary>
		/// Handlers may set cancel to true to stop the change before it happens;
		/// OnAfterObjectChanged has no cancel because the change is already done.
		/// </summary>
		[DispId(2)]
		void OnBeforeObjectChanged(AnnObjectChangedType changeType, AnnDesigner designer, ref bool cancel);
		[DispId(3)]
		void OnAfterObjectChanged(AnnObjectChangedType changeType, AnnDesigner designer);
		[DispId(4)]
		void OnImageDirtyChanged();
		[DispId(5)]
		void OnUndoRedoChanged();
	}

	#endregion //#region IAnnAutomationEvents

	#region IAnnAutomationManagerEvents

	/// <summary>
	/// Event sink interface for the manager, raised when the current tool, stamp type or user mode
	/// changes.
	/// </summary>
	[ComVisible(true), Guid("01650002-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnAutomationManagerEvents
	{
		[DispId(1)]
		void OnCurrentObjectIdChanged();
		[DispId(2)]
		void OnCurrentRubberStampTypeChanged();
		[DispId(3)]
		void OnUserModeChanged();
	}
	
	#endregion //#region IAnnAutomationManagerEvents
	
	#endregion //#region Exposed by Managed

	#endregion //#region Interfaces

	#endregion //#region Declarations
}
