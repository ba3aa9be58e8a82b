/*
 * Declares COM-visible enums, each bound to a fixed GUID, and two delegate types for annotation
 * callbacks. The designer enums form one numbering scheme. AnnBaseDesignersTypes names three
 * families, and AnnDesignersTypes lists every designer in one run from 1, grouped draw, edit, run
 * in that order. AnnDrawDesignersTypes and AnnEditDesignersTypes number the draw and edit families
 * from 1 in the same sequence. The remaining enums are plain value sets, with default numbering
 * from 0 for the event IDs.
 */
using System;
using System.Runtime.InteropServices;

namespace LorraVan
{
	// COM enumerations and delegates the wrappers use that no file of this part declared. Guids from 019's EnumsGuids;
	// the designer-type enums count from 1 (0 = none/unknown, as GetDesignerType/GetBaseDesignerType/GetObjectType return it);
	// the enums that mirror a toolkit enum of the same name copy its values (the wrappers cast between them by value).

	[ComVisible(true), Guid("01652218-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnBaseDesignersTypes
	{
		/// <summary>
		/// Draw, Edit and Run follow the order of the three families in AnnDesignersTypes.
		/// </summary>
		AnnDrawDesigner = 1,
		AnnEditDesigner = 2,
		AnnRunDesigner = 3,
	}

	[ComVisible(true), Guid("01652219-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnDesignersTypes
	{
		/// <summary>
		/// Implicit numbering continues from 1, so draw designers are 1 to 9, edit designers 10 to
		/// 18 and run designers 19 to 21; AnnLineEditDesigner, for example, is 12.
		/// </summary>
		AnnCrossProductDrawDesigner = 1,
		AnnFreehandDrawDesigner,
		AnnLineDrawDesigner,
		AnnPointDrawDesigner,
		AnnPolylineDrawDesigner,
		AnnProtractorDrawDesigner,
		AnnRectangleDrawDesigner,
		AnnTextDrawDesigner,
		AnnTextPointerDrawDesigner,
		AnnCrossProductEditDesigner,
		AnnGroupEditDesigner,
		AnnLineEditDesigner,
		AnnNewGroupEditDesigner,
		AnnPointEditDesigner,
		AnnPolylineEditDesigner,
		AnnProtractorEditDesigner,
		AnnRectangleEditDesigner,
		AnnTextPointerEditDesigner,
		AnnAudioRunDesigner,
		AnnButtonRunDesigner,
		AnnTextRollupRunDesigner,
	}

	[ComVisible(true), Guid("0165225E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnDrawDesignersTypes
	{
		AnnNoneDrawDesigner = 0,
		/// <summary>
		/// Same draw order as AnnDesignersTypes, and the numbers coincide: AnnLineDrawDesigner is 3
		/// in both enums.
		/// </summary>
		AnnCrossProductDrawDesigner,
		AnnFreehandDrawDesigner,
		AnnLineDrawDesigner,
		AnnPointDrawDesigner,
		AnnPolylineDrawDesigner,
		AnnProtractorDrawDesigner,
		AnnRectangleDrawDesigner,
		AnnTextDrawDesigner,
		AnnTextPointerDrawDesigner,
	}

	[ComVisible(true), Guid("0165225D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnEditDesignersTypes
	{
		AnnNoneEditDesigner = 0,
		/// <summary>
		/// Same edit order as AnnDesignersTypes but starting at 1, so each value here is 9 less:
		/// AnnLineEditDesigner is 3 here and 12 there.
		/// </summary>
		AnnCrossProductEditDesigner,
		AnnGroupEditDesigner,
		AnnLineEditDesigner,
		AnnNewGroupEditDesigner,
		AnnPointEditDesigner,
		AnnPolylineEditDesigner,
		AnnProtractorEditDesigner,
		AnnRectangleEditDesigner,
		AnnTextPointerEditDesigner,
	}

	[ComVisible(true), Guid("0165221D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnBrushTypes
	{
		AnnSolidBrush = 1,
		AnnHatchBrush = 2,
	}

	[ComVisible(true), Guid("01652000-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnAutomationEventsIDs
	{
		/// <summary>
		/// Default numbering from 0 makes OnUndoRedoChanged 4; inserting a member shifts every
		/// later ID.
		/// </summary>
		OnCurrentDesignerChanged,
		OnBeforeObjectChanged,
		OnAfterObjectChanged,
		OnImageDirtyChanged,
		OnUndoRedoChanged,
	}

	[ComVisible(true), Guid("016521CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnAutomationManagerEventsIDs
	{
		/// <summary>
		/// Numbered 0 to 2 in declaration order, the same way as the other event-ID enums.
		/// </summary>
		OnCurrentObjectIdChanged,
		OnCurrentRubberStampTypeChanged,
		OnUserModeChanged,
	}

	[ComVisible(true), Guid("01652005-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnContainerEventsIDs
	{
		OnBeforeDrawingObjects,
		OnAfterDrawingObjects,
	}

	[ComVisible(true), Guid("01652009-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnEditDesignerEventsIDs
	{
		OnEdit,
	}

	[ComVisible(true), Guid("01652013-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnAngularUnit { Degree = 0, Radian = 1 }

	[ComVisible(true), Guid("01652002-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnCodecsFormat { Native = 0, Wmf = 1, Encoded = 2, Serialize = 3, Xml = 4 }

	[ComVisible(true), Guid("01652003-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnCodecsSavePageMode { Overwrite = 0, Append = 1, Replace = 2, Insert = 3 }

	[ComVisible(true), Guid("01652004-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnCodecsTagFormat { Serialize = 0, Wang = 1 }

	/// <summary>
	/// Shares its numbers with AnnOperationStatus, which is what makes the by-value cast between
	/// the two exact.
	/// </summary>
	[ComVisible(true), Guid("01652007-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnDesignerOperationStatus { Start = 0, Working = 1, End = 2, Canceled = 3 }

	/// <summary>The status DrawDelegate reports; the same values as AnnDesignerOperationStatus, which it is cast from.</summary>
	[ComVisible(true)]
	public enum AnnOperationStatus { Start = 0, Working = 1, End = 2, Canceled = 3 }

	/// <summary>
	/// Explicit values 0 to 6; None (0) is what an unset field of this type holds.
	/// </summary>
	[ComVisible(true), Guid("0165200A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AnnEditDesignerOperation { None = 0, MoveControlPoint = 1, MoveName = 2, Move = 3, Rotate = 4, MoveRotateCenter = 5, MoveRotateGripper = 6 }

	public delegate void AfterObjectChangedDelegate(AnnObjectChangedType changeType, AnnDesigner designer);

	/// <summary>
	/// The device context arrives as an int value rather than an IntPtr.
	/// </summary>
	public delegate void AfterDrawingObjectsDelegate(int hdc);
}
