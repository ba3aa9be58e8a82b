/*
 * Declares the COM-visible contracts through which unmanaged, late-bound clients reach the
 * annotation types: annotation objects, the container that holds and draws them, the codecs that
 * load and save containers, the designers that receive mouse and keyboard input, and the event
 * sinks called around drawing. Every interface carries a fixed GUID and is marked ComVisible. All
 * but one are dispatch-only, so clients reach members by DispId rather than by vtable slot. Many
 * interfaces end with a read-only property typed as another of these interfaces, which lets a
 * client move from one interface view to a related one.
 */
namespace LorraVan
{
    using System;
    using System.Drawing;
    using Leadtools;
    using Leadtools.Annotations;
    using System.Resources;
    using Leadtools.Codecs;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.IO;

    /// <summary>
    /// Public interface IAnnButtonObject
    /// </summary>
    [GuidAttribute("0165003A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnButtonObject
    {
        /// <summary>
        /// DispId 1 is not declared on this interface. Late-bound clients bind to these numbers, so
        /// renumbering or reusing one breaks callers that were written against the current
        /// numbering.
        /// </summary>
        [DispId(2)]
        bool Pushed
        {
            get;
            set;
        }

        /// <summary>
        /// Has only a getter, so COM clients can read this identifier but have no way to assign it
        /// through this interface.
        /// </summary>
        [DispId(3)]
        int Win32ObjectId
        {
            get;
        }

        /// <summary>
        /// Matches the signature of ISerializable.GetObjectData. Declaring it here is what lets a
        /// late-bound client call it, because COM clients only see the members listed on the
        /// interface.
        /// </summary>
        [DispId(4)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

        /// <summary>
        /// Returns the concrete AnnButtonObject class rather than this interface.
        /// </summary>
        [DispId(5)]
        AnnButtonObject Clone();

        /// <summary>
        /// Gives a client the IAnnTextObject view, whose members are not repeated on this
        /// interface.
        /// </summary>
        [DispId(6)]
        IAnnTextObject AnnTextObject
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnButtonRunDesigner
    /// </summary>
    [GuidAttribute("0165002B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnButtonRunDesigner
    {
        /// <summary>
        /// Has no parameters and no return value, so any effect of starting can only be observed
        /// through other members or events.
        /// </summary>
        [DispId(2)]
        void Start();

        /// <summary>
        /// The six parameters line up with the Button, Clicks, Delta, Location, X and Y fields of
        /// WinForms MouseEventArgs, so a host can forward an event's fields one by one. The same
        /// shape repeats on MouseMove, MouseUp and every other designer interface here.
        /// </summary>
        [DispId(3)]
        bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(4)]
        bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(5)]
        bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(6)]
        void Cancel();

        /// <summary>
        /// Gives a client the IAnnRunDesigner view, whose members are not repeated on this
        /// interface.
        /// </summary>
        [DispId(7)]
        IAnnRunDesigner AnnRunDesigner
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnClosedCurveObject
    /// </summary>
    [GuidAttribute("0165003B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnClosedCurveObject
    {
        /// <summary>
        /// A float with both getter and setter. The same property and DispId also appear on
        /// IAnnCurveObject.
        /// </summary>
        [DispId(1)]
        float Tension
        {
            get;
            set;
        }

        [DispId(2)]
        int Win32ObjectId
        {
            get;
        }

        [DispId(4)]
        AnnClosedCurveObject Clone();

        /// <summary>
        /// DispId 3 is not declared on this interface. The property returns the IAnnPolygonObject
        /// view of the curve.
        /// </summary>
        [DispId(5)]
        IAnnPolygonObject AnnPolygonObject
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnCodecs
    /// </summary>
    [GuidAttribute("01650007-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCodecs
    {
        /// <summary>
        /// Returns void, so the information comes back only through the AnnCodecsInformation object
        /// the caller creates and passes in.
        /// </summary>
        [DispId(2)]
        void GetInformation(string fileName, AnnCodecsInformation info);

        /// <summary>
        /// IDispatch cannot tell overloads apart by signature. The separate DispId is what
        /// distinguishes this Stream form from the file-name form, and the same pairing applies to
        /// Save, Load and DeletePage.
        /// </summary>
        [DispId(3)]
        void GetInformation(Stream stream, AnnCodecsInformation info);

        /// <summary>
        /// Writes an existing container to the target. The page number and an AnnCodecsSavePageMode
        /// value are passed together with the format.
        /// </summary>
        [DispId(4)]
        void Save(string fileName, AnnContainer container, AnnCodecsFormat format, int page, AnnCodecsSavePageMode pageMode);

        [DispId(5)]
        void Save(Stream stream, AnnContainer container, AnnCodecsFormat format, int page, AnnCodecsSavePageMode pageMode);

        /// <summary>
        /// Returns void and takes a container from the caller, so the loaded annotations arrive in
        /// that container and no new one is returned.
        /// </summary>
        [DispId(6)]
        void Load(string fileName, AnnContainer container, int page);

        [DispId(7)]
        void Load(Stream stream, AnnContainer container, int page);

        /// <summary>
        /// SaveToTag and LoadFromTag use the same RalteRex.RasterTagMetadata type, so a tag
        /// produced here can be passed back to LoadFromTag together with a container.
        /// </summary>
        [DispId(8)]
        RalteRex.RasterTagMetadata SaveToTag(AnnContainer container, AnnCodecsTagFormat format);

        [DispId(9)]
        void LoadFromTag(RalteRex.RasterTagMetadata tag, AnnContainer container);

        /// <summary>
        /// The file-name and Stream forms each take a page number and return nothing.
        /// </summary>
        [DispId(10)]
        void DeletePage(string fileName, int page);

        [DispId(11)]
        void DeletePage(Stream stream, int page);
    }

    /// <summary>
    /// Public interface IAnnCodecsInformation
    /// </summary>
    [GuidAttribute("01650008-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCodecsInformation
    {
        /// <summary>
        /// Every member of this interface has both getter and setter, which is what lets it act as
        /// the output object that GetInformation receives.
        /// </summary>
        [DispId(2)]
        AnnCodecsFormat Format
        {
            get;
            set;
        }

        [DispId(3)]
        int Pages
        {
            get;
            set;
        }

        [DispId(4)]
        int Offset
        {
            get;
            set;
        }

        [DispId(5)]
        int Version
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Public interface IAnnCodecsInvalidFormatException
    /// </summary>
    [GuidAttribute("01650009-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCodecsInvalidFormatException
    {
        /// <summary>
        /// COM can only create objects through a parameterless constructor. These two methods
        /// expose the message and the message-plus-inner-exception constructor shapes as ordinary
        /// callable members.
        /// </summary>
        [DispId(2)]
		void Ctor(string message);

        [DispId(3)]
		void Ctor(string message, Exception inner);

        [DispId(4)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

    }

    /// <summary>
    /// Public interface IAnnContainer
    /// </summary>
    [GuidAttribute("0165000B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnContainer
    {
        /// <summary>
        /// Read-only, so a client cannot replace the collection through this property and can only
        /// work through the returned IAnnObjectIndexProperty.
        /// </summary>
        [DispId(2)]
        IAnnObjectIndexProperty Objects
        {
            get;
        }

        [DispId(3)]
        AnnRectangle Bounds
        {
            get;
            set;
        }

        [DispId(4)]
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as RalteRex.Matrix and settable, together with the UnitConverter property further
        /// down.
        /// </summary>
        [DispId(5)]
        RalteRex.Matrix Transform
        {
            get;
            set;
        }

        [DispId(6)]
        bool Visible
        {
            get;
            set;
        }

        [DispId(7)]
        AnnUnitConverter UnitConverter
        {
            get;
            set;
        }

        [DispId(8)]
        AnnPicture LockPicture
        {
            get;
            set;
        }

        /// <summary>
        /// UserMode is declared next to DrawLockedInRunMode, a separate bool flag about drawing
        /// locked objects in run mode.
        /// </summary>
        [DispId(9)]
        AnnUserMode UserMode
        {
            get;
            set;
        }

        [DispId(10)]
        bool DrawLockedInRunMode
        {
            get;
            set;
        }

        /// <summary>
        /// Only a getter is declared, so this rectangle can be read but not assigned by clients.
        /// </summary>
        [DispId(11)]
        RalteRex.Rectangle InvalidRectangle
        {
            get;
        }

        /// <summary>
        /// Declared explicitly because a COM client cannot use the managed using pattern and must
        /// call Dispose itself.
        /// </summary>
        [DispId(12)]
        void Dispose();

        /// <summary>
        /// Disabling and enabling draw-object events are separate calls with no arguments. Nothing
        /// in this interface pairs them automatically, so a caller that disables has to enable
        /// again itself.
        /// </summary>
        [DispId(13)]
        void DisableDrawObjectEvents();

        [DispId(14)]
        void EnableDrawObjectEvents();

        /// <summary>
        /// Object members such as ToString are not exposed to COM unless they are declared on the
        /// interface. That is why this one has its own DispId.
        /// </summary>
        [DispId(15)]
		string ToString();

        /// <summary>
        /// The Win32 device-context handle is passed as a plain int.
        /// </summary>
        [DispId(16)]
		void Draw(int hdc);

        /// <summary>
        /// Returns an AnnObject for the point. The buffer argument is an int tolerance passed with
        /// the point.
        /// </summary>
        [DispId(17)]
		AnnObject HitTest(AnnPoint testPoint, int buffer);

        /// <summary>
        /// Push and pop are declared as a pair, and both return an int.
        /// </summary>
        [DispId(18)]
		int PushFixedState();

        [DispId(19)]
		int PopFixedState();

        /// <summary>
        /// Events are switched on and off one at a time by AnnContainerEventsIDs value, and
        /// disabling has its own DispId below.
        /// </summary>
        [DispId(20)]
        void EnableEvent(AnnContainerEventsIDs EventNameStringId);

        [DispId(21)]
        void DisableEvent(AnnContainerEventsIDs EventNameStringId);

        [DispId(22)]
        int ObjectsCount
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Public interface IAnnContainerEvents
    /// </summary>
    [GuidAttribute("0165000A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnContainerEvents
    {
        /// <summary>
        /// Methods a sink implements, called with the device-context handle as an int: one before
        /// the container's objects are drawn and one after.
        /// </summary>
        [DispId(1)]
        void OnBeforeDrawingObjects (int hdc);

        [DispId(2)]
        void OnAfterDrawingObjects (int hdc);
	}

    /// <summary>
    /// Public interface IAnnControlPoint
    /// </summary>
    [GuidAttribute("01650026-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnControlPoint
    {
        [DispId(1)]
        string Name
        {
            get;
            set;
        }

        [DispId(3)]
        AnnControlPoint Clone();

        /// <summary>
        /// GetInvalidRectangle, Draw and HitTest all take the center point and unit converter as
        /// arguments. The control point's position therefore comes from the caller on each call,
        /// not from a property on this interface.
        /// </summary>
        [DispId(4)]
        RalteRex.Rectangle GetInvalidRectangle(AnnPoint centerPoint, AnnUnitConverter converter);

        [DispId(5)]
        string ToString();

        [DispId(6)]
        void Draw(int hdc, AnnPoint centerPoint, AnnUnitConverter converter);

        /// <summary>
        /// Returns a plain bool, unlike the container's HitTest, which returns the object that was
        /// hit.
        /// </summary>
        [DispId(7)]
        bool HitTest(AnnPoint testPoint, AnnPoint centerPoint, AnnUnitConverter converter, int buffer);

        [DispId(8)]
        IAnnDrawable AnnDrawable
        {
            get;
        }
    }


    /// <summary>
    /// The only dual interface here, so clients can bind through the vtable as well as by DispId.
    /// That makes the order of its members part of the contract, in addition to the DispIds.
    /// </summary>
    [GuidAttribute("0165025E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IAnnControlPointIndexProperty
    {
        [DispId(1)]
        AnnControlPoint this[int Index]
        {
            get;
            set;
        }

        /// <summary>
        /// The parameters follow the shape of Array.Copy. The arrays are passed by ref, so they are
        /// marshaled in both directions. CopyFrom takes AnnControlPoint elements while CopyTo takes
        /// IAnnControlPoint elements.
        /// </summary>
        [DispId(2)]
        void CopyFrom(ref AnnControlPoint[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(3)]
        void CopyTo(ref IAnnControlPoint[] destination, int sourceIndex, int destinationIndex, int length);
    }

    /// <summary>
    /// Public interface IAnnCrossProductDrawDesigner
    /// </summary>
    [GuidAttribute("0165000E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCrossProductDrawDesigner
    {
        /// <summary>
        /// Has the same mouse-method shape as IAnnDesigner, with the numbering starting at 2 on
        /// this interface.
        /// </summary>
        [DispId(2)]
        bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(3)]
        bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(4)]
        bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(5)]
        IAnnDrawDesigner AnnDrawDesigner
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnCrossProductEditDesigner
    /// </summary>
    [GuidAttribute("0165001A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCrossProductEditDesigner
    {
        [DispId(2)]
        int ControlPointCount
        {
            get;
        }

        /// <summary>
        /// Returns void. Locations are read through ControlPointsLocation and
        /// ControlPointsLocationCount, both of which have getters only.
        /// </summary>
        [DispId(3)]
        void GetControlPointsLocation();

        [DispId(4)]
        IAnnPointIndexProperty ControlPointsLocation
        {
            get;
        }

        [DispId(5)]
        int ControlPointsLocationCount
        {
            get;
        }

        [DispId(6)]
        IAnnEditDesigner AnnEditDesigner
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnCrossProductObject
    /// </summary>
    [GuidAttribute("0165003C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCrossProductObject
    {
        /// <summary>
        /// Both ruler hit-test members are read-only strings.
        /// </summary>
        [DispId(1)]
        string FirstRulerHitTestObject
        {
            get;
        }

        [DispId(2)]
        string SecondRulerHitTestObject
        {
            get;
        }

        [DispId(4)]
        bool RulerImplemented
        {
            get;
        }

        /// <summary>
        /// MeasurementUnit and UnitAbbreviation are set independently, so changing one does not,
        /// through this interface, change the other.
        /// </summary>
        [DispId(5)]
        AnnUnit MeasurementUnit
        {
            get;
            set;
        }

        [DispId(6)]
        string UnitAbbreviation
        {
            get;
            set;
        }

        [DispId(7)]
        AnnLength TickMarksLength
        {
            get;
            set;
        }

        [DispId(8)]
        bool ShowTickMarks
        {
            get;
            set;
        }

        [DispId(9)]
        AnnLength GaugeLength
        {
            get;
            set;
        }

        [DispId(10)]
        bool ShowGauge
        {
            get;
            set;
        }

        [DispId(11)]
        bool ShowLength
        {
            get;
            set;
        }

        [DispId(12)]
        int Precision
        {
            get;
            set;
        }


        /// <summary>
        /// Separate horizontal and vertical resolutions are declared as floats with getters and
        /// setters.
        /// </summary>
        [DispId(13)]
        float DpiX
        {
            get;
            set;
        }

        [DispId(14)]
        float DpiY
        {
            get;
            set;
        }

        /// <summary>
        /// All five points are settable. Recomputing derived points is exposed as the separate
        /// calls UpdateIntersectionPoint and UpdateSecondPoints.
        /// </summary>
        [DispId(15)]
        AnnPoint FirstStartPoint
        {
            get;
            set;
        }

        [DispId(16)]
        AnnPoint FirstEndPoint
        {
            get;
            set;
        }

        [DispId(17)]
        AnnPoint SecondStartPoint
        {
            get;
            set;
        }

        [DispId(18)]
        AnnPoint SecondEndPoint
        {
            get;
            set;
        }

        [DispId(19)]
        AnnPoint IntersectionPoint
        {
            get;
            set;
        }

        /// <summary>
        /// TransformObjectMode, BoundingRectangle and Origin have getters only.
        /// </summary>
        [DispId(20)]
        AnnTransformObjectMode TransformObjectMode
        {
            get;
        }

        [DispId(21)]
        AnnRectangle BoundingRectangle
        {
            get;
        }

        [DispId(22)]
        AnnPoint Origin
        {
            get;
        }


        [DispId(23)]
        int Win32ObjectId
        {
            get;
        }

        [DispId(25)]
        AnnCrossProductObject Clone();

        [DispId(26)]
        void UpdateIntersectionPoint();

        [DispId(27)]
        void UpdateSecondPoints();

        /// <summary>
        /// Returns object rather than a typed value, so a late-bound client has to inspect the
        /// result it gets back.
        /// </summary>
        [DispId(29)]
        object HitTest(AnnPoint testPoint, int buffer);

        [DispId(30)]
        void ResetRotatePoints();

        /// <summary>
        /// Saving and restoring the original location are two separate calls, so a client can
        /// bracket a change with them.
        /// </summary>
        [DispId(31)]
        void SaveOriginalLocation();

        [DispId(32)]
        void RestoreOriginalLocation();

        /// <summary>
        /// Gives a client the IAnnObject view, whose members are not repeated on this interface.
        /// </summary>
        [DispId(33)]
        IAnnObject AnnObject
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnCurveObject
    /// </summary>
    [GuidAttribute("0165003D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnCurveObject
    {
        [DispId(1)]
        float Tension
        {
            get;
            set;
        }

        [DispId(2)]
        int Win32ObjectId
        {
            get;
        }

        [DispId(4)]
        AnnCurveObject Clone();

        [DispId(5)]
        IAnnPolygonObject AnnPolygonObject
        {
            get;
        }
    }

    /// <summary>
    /// Public interface IAnnDesigner
    /// </summary>
    [GuidAttribute("0165000D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnDesigner
    {
        /// <summary>
        /// Typed as a WinForms Control and settable, like Container and ClipCursor below.
        /// </summary>
        [DispId(1)]
        System.Windows.Forms.Control Owner
        {
            get;
            set;
        }

        [DispId(2)]
        AnnContainer Container
        {
            get;
            set;
        }

        [DispId(3)]
        bool ClipCursor
        {
            get;
            set;
        }

        [DispId(4)]
        bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(5)]
        bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(6)]
        bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        /// <summary>
        /// Takes no arguments, unlike the mouse methods, and returns a bool.
        /// </summary>
        [DispId(7)]
        bool DoubleClick();

        /// <summary>
        /// The parameters mirror the KeyCode, KeyData, KeyValue, Modifiers, Alt, Shift and Control
        /// fields of WinForms KeyEventArgs.
        /// </summary>
        [DispId(8)]
        bool KeyDown(Keys keyCode, Keys keyData, int keyValue, Keys modifiers, bool alt, bool shift, bool control);

        [DispId(9)]
        void Cancel();

        /// <summary>
        /// Reports the kind of designer as an AnnDesignersTypes value. GetBaseDesignerType reports
        /// a second, separate enumeration.
        /// </summary>
        [DispId(10)]
        AnnDesignersTypes GetDesignerType();

        /// <summary>
        /// Each Get accessor takes an AnnDesigner and returns one concrete designer class, covering
        /// the draw, edit and run designer kinds under DispIds 11 through 34.
        /// </summary>
        [DispId(11)]
        AnnCrossProductDrawDesigner GetCrossProductDrawDesigner(AnnDesigner designer);

        [DispId(12)]
        AnnDrawDesigner GetDrawDesigner(AnnDesigner designer);

        [DispId(13)]
        AnnFreehandDrawDesigner GetFreehandDrawDesigner(AnnDesigner designer);

        [DispId(14)]
        AnnLineDrawDesigner GetLineDrawDesigner(AnnDesigner designer);

        [DispId(15)]
        AnnPointDrawDesigner GetPointDrawDesigner(AnnDesigner designer);

        [DispId(16)]
        AnnPolylineDrawDesigner GetPolylineDrawDesigner(AnnDesigner designer);

        [DispId(17)]
        AnnProtractorDrawDesigner GetProtractorDrawDesigner(AnnDesigner designer);

        [DispId(18)]
        AnnRectangleDrawDesigner GetRectangleDrawDesigner(AnnDesigner designer);

        [DispId(19)]
        AnnTextDrawDesigner GetTextDrawDesigner(AnnDesigner designer);

        [DispId(20)]
        AnnTextPointerDrawDesigner GetTextPointerDrawDesigner(AnnDesigner designer);

        [DispId(21)]
        AnnCrossProductEditDesigner GetCrossProductEditDesigner(AnnDesigner designer);

        [DispId(22)]
        AnnEditDesigner GetEditDesigner(AnnDesigner designer);

        [DispId(23)]
        AnnGroupEditDesigner GetGroupEditDesigner(AnnDesigner designer);

        [DispId(24)]
        AnnLineEditDesigner GetLineEditDesigner(AnnDesigner designer);

        [DispId(25)]
        AnnNewGroupEditDesigner GetNewGroupEditDesigner(AnnDesigner designer);

        [DispId(26)]
        AnnPointEditDesigner GetPointEditDesigner(AnnDesigner designer);

        [DispId(27)]
        AnnPolylineEditDesigner GetPolylineEditDesigner(AnnDesigner designer);

        [DispId(28)]
        AnnProtractorEditDesigner GetProtractorEditDesigner(AnnDesigner designer);

        [DispId(29)]
        AnnRectangleEditDesigner GetRectangleEditDesigner(AnnDesigner designer);

        [DispId(30)]
        AnnTextPointerEditDesigner GetTextPointerEditDesigner(AnnDesigner designer);

        [DispId(31)]
        AnnAudioRunDesigner GetAudioRunDesigner(AnnDesigner designer);

        [DispId(32)]
        AnnButtonRunDesigner GetButtonRunDesigner(AnnDesigner designer);

        [DispId(33)]
        AnnRunDesigner GetRunDesigner(AnnDesigner designer);

        [DispId(34)]
        AnnTextRollupRunDesigner GetTextRollupRunDesigner(AnnDesigner designer);

        [DispId(35)]
        AnnBaseDesignersTypes GetBaseDesignerType();
    }

    /// <summary>
    /// Public interface IAnnDottedEllipseControlPoint
    /// </summary>
    [GuidAttribute("01650027-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnDottedEllipseControlPoint
    {
        [DispId(2)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

        /// <summary>
        /// Create returns the general AnnControlPoint type, while Clone returns the concrete
        /// AnnDottedEllipseControlPoint.
        /// </summary>
        [DispId(3)]
        AnnControlPoint Create();

        [DispId(4)]
        AnnDottedEllipseControlPoint Clone();

        /// <summary>
        /// Has the same parameters as IAnnControlPoint.Draw: a handle, a center point and a
        /// converter supplied on every call.
        /// </summary>
        [DispId(5)]
        void Draw(int hdc, AnnPoint centerPoint, AnnUnitConverter converter);

        [DispId(6)]
        IAnnEllipseControlPoint AnnEllipseControlPoint
        {
            get;
        }
    }

    /// <summary>
    /// Public Interface IAnnDrawDesigner
    /// </summary>
    [GuidAttribute("01650010-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnDrawDesigner
    {
        /// <summary>
        /// A settable AnnObject that the draw designer holds as its template.
        /// </summary>
        [DispId(1)]
        AnnObject ObjectTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// ExtendedMode is a settable flag. ExtendedModeModifierKey is a separate WinForms Keys
        /// value.
        /// </summary>
        [DispId(2)]
        bool ExtendedMode
        {
            get;
            set;
        }

        [DispId(3)]
        Keys ExtendedModeModifierKey
        {
            get;
            set;
        }

        [DispId(4)]
        void Cancel();

        [DispId(5)]
        bool DoubleClick();

        /// <summary>
        /// Draw-designer events are switched by AnnDrawDesignerEventsIDs value, in the same way the
        /// container switches its own events.
        /// </summary>
        [DispId(6)]
        void EnableEvent(AnnDrawDesignerEventsIDs EventNameStringId);

        [DispId(7)]
        void DisableEvent(AnnDrawDesignerEventsIDs EventNameStringId);

        [DispId(8)]
        IAnnDesigner AnnDesigner
        {
            get;
        }
    }

    /// <summary>
    /// Has no summary comment. It declares the callback a sink implements for draw-designer events.
    /// </summary>
    [GuidAttribute("0165000F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnDrawDesignerEvents
    {
        /// <summary>
        /// The cancel flag is passed by ref, so the value the handler writes back reaches the code
        /// that raised the call.
        /// </summary>
        [DispId(1)]
        void OnDraw(AnnObject obj, AnnDesignerOperationStatus operationStatus, ref bool cancel);
    }


    /// <summary>
    /// Public interface IAnnDrawable
    /// </summary>
    [GuidAttribute("01650031-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IAnnDrawable
    {
        /// <summary>
        /// The pen, brush and font each come with a read-only Supports flag and a read-only Has
        /// flag, declared next to a settable property.
        /// </summary>
        [DispId(1)]
        bool SupportsPen
        {
            get;
        }

        [DispId(2)]
        bool HasPen
        {
            get;
        }

        [DispId(3)]
        AnnPen Pen
        {
            get;
            set;
        }

        [DispId(4)]
        bool SupportsBrush
        {
            get;
        }

        [DispId(5)]
        bool HasBrush
        {
            get;
        }

        [DispId(6)]
        AnnBrush Brush
        {
            get;
            set;
        }

        [DispId(7)]
        bool SupportsFont
        {
            get;
        }

        [DispId(8)]
        bool HasFont
        {
            get;
        }

        [DispId(9)]
        AnnFont Font
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the pen, brush and font, TextColor has no Supports or Has flag next to it.
        /// </summary>
        [DispId(10)]
        RalteRex.RasterColor TextColor
        {
            get;
            set;
        }

        /// <summary>
        /// Matches the ISerializable.GetObjectData signature and is exposed here so COM clients can
        /// call it.
        /// </summary>
        [DispId(11)]
        void GetObjectData(SerializationInfo info, StreamingContext context);
    }
}
