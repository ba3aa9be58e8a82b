using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RalteRex;

namespace LorraVan
{
    #region IAnnDesigner

    /// <summary>
    /// <para>This interface represents a <see cref="Leadtools.Annotations.AnnDesigner" /> object used to manipulate and draw 
    /// annotation objects.</para>
    /// </summary>
    [Guid("0165100A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnDes")]
    [ComVisible(true)]
    public class AnnDesigner : ObjectSafety, IAnnDesigner
    {
        /// <summary>
        /// NonSerialized keeps the library designer out of any serialization of the wrapper. After
        /// deserialization it would be null.
        /// </summary>
        [NonSerialized]
        Leadtools.Annotations.AnnDesigner _theObject;

        /// <summary>
        /// <para>Default constructor.</para>
        /// </summary>
        public AnnDesigner()
            : base()
        {
        }

        /// <summary>
        /// Used by the Get*Designer converters and the AnnDesigner views. The cast requires the
        /// argument to be a library AnnDesigner or subclass, or null.
        /// </summary>
        internal AnnDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnDesigner)value;
            }
        }
        /// <summary>
        /// The Windows Forms control the designer works on. Mouse coordinates passed to the input
        /// methods are taken in this control's client space by the library.
        /// </summary>
        System.Windows.Forms.Control IAnnDesigner.Owner
        {
            get
            {
                return _theObject.Owner;
            }
            set
            {
                _theObject.Owner = value;
            }
        }

        /// <summary>
        /// Every read creates a new AnnContainer wrapper, so two reads are not the same COM object
        /// even when they wrap the same container. Null passes through in both directions.
        /// </summary>
        AnnContainer IAnnDesigner.Container
        {
            get
            {
                if (_theObject.Container == null)
                    return null;
                else
                    return new AnnContainer(_theObject.Container);
            }
            set
            {
                // Setting requires a wrapper whose TheObject is a library AnnContainer, or the
                // cast throws.
                _theObject.Container = (value == null) ? null : (Leadtools.Annotations.AnnContainer)value.TheObject;
            }
        }

        bool IAnnDesigner.ClipCursor
        {
            get
            {
                return _theObject.ClipCursor;
            }
            set
            {
                _theObject.ClipCursor = value;
            }
        }

        /// <summary>
        /// The arguments are reordered into MouseEventArgs(button, clicks, x, y, delta), so the
        /// position comes only from x and y. The result is the library's value indicating whether
        /// it handled the input.
        /// </summary>
        bool IAnnDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        /// <summary>
        /// The library's DoubleClick takes plain EventArgs, so no position is passed. The designer
        /// uses whatever state earlier mouse events left.
        /// </summary>
        bool IAnnDesigner.DoubleClick()
        {
            EventArgs e = new EventArgs();
            return _theObject.DoubleClick(e);
        }

        /// <summary>
        /// KeyEventArgs derives KeyCode, Modifiers and the Alt, Shift and Control flags from
        /// keyData alone, so keyData must carry the modifier bits combined with the key.
        /// </summary>
        bool IAnnDesigner.KeyDown(Keys keyCode, Keys keyData, int keyValue, Keys modifiers, bool alt, bool shift, bool control)
        {
            System.Windows.Forms.KeyEventArgs e = new System.Windows.Forms.KeyEventArgs(keyData);
            return _theObject.KeyDown(e);
        }

        void IAnnDesigner.Cancel()
        {
            _theObject.Cancel();
        }

        /// <summary>
        /// Classifies by the immediate base type name of the wrapped designer only. A designer that
        /// derives from a concrete designer reports that designer's name here, which is why
        /// AnnRectangleEditDesigner is listed as an edit base. Any name not listed yields 0, which
        /// is not one of the named values.
        /// </summary>
        AnnBaseDesignersTypes IAnnDesigner.GetBaseDesignerType()
        {
            string BaseClassName = _theObject.GetType().BaseType.Name;
            switch (BaseClassName)
            {
                case "AnnDrawDesigner":
                    return AnnBaseDesignersTypes.AnnDrawDesigner;
                case "AnnEditDesigner":
                case "AnnRectangleEditDesigner":
                    return AnnBaseDesignersTypes.AnnEditDesigner;
                case "AnnRunDesigner":
                    return AnnBaseDesignersTypes.AnnRunDesigner;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Matches the exact runtime type name, so a subclass of any listed designer falls through
        /// to 0. Names are compared case-sensitively and without namespace.
        /// </summary>
        AnnDesignersTypes IAnnDesigner.GetDesignerType()
        {
            string DerivedClassName = _theObject.GetType().Name;
            
            switch (DerivedClassName)
            {
                case "AnnCrossProductDrawDesigner": return AnnDesignersTypes.AnnCrossProductDrawDesigner;
                case "AnnFreehandDrawDesigner": return AnnDesignersTypes.AnnFreehandDrawDesigner;
                case "AnnLineDrawDesigner": return AnnDesignersTypes.AnnLineDrawDesigner;
                case "AnnPointDrawDesigner": return AnnDesignersTypes.AnnPointDrawDesigner;
                case "AnnPolylineDrawDesigner": return AnnDesignersTypes.AnnPolylineDrawDesigner;
                case "AnnProtractorDrawDesigner": return AnnDesignersTypes.AnnProtractorDrawDesigner;
                case "AnnRectangleDrawDesigner": return AnnDesignersTypes.AnnRectangleDrawDesigner;
                case "AnnTextDrawDesigner": return AnnDesignersTypes.AnnTextDrawDesigner;
                case "AnnTextPointerDrawDesigner": return AnnDesignersTypes.AnnTextPointerDrawDesigner;

                case "AnnCrossProductEditDesigner": return AnnDesignersTypes.AnnCrossProductEditDesigner;
                case "AnnGroupEditDesigner": return AnnDesignersTypes.AnnGroupEditDesigner;
                case "AnnLineEditDesigner": return AnnDesignersTypes.AnnLineEditDesigner;
                case "AnnNewGroupEditDesigner": return AnnDesignersTypes.AnnNewGroupEditDesigner;
                case "AnnPointEditDesigner": return AnnDesignersTypes.AnnPointEditDesigner;
                case "AnnPolylineEditDesigner": return AnnDesignersTypes.AnnPolylineEditDesigner;
                case "AnnProtractorEditDesigner": return AnnDesignersTypes.AnnProtractorEditDesigner;
                case "AnnRectangleEditDesigner": return AnnDesignersTypes.AnnRectangleEditDesigner;
                case "AnnTextPointerEditDesigner": return AnnDesignersTypes.AnnTextPointerEditDesigner;

                case "AnnAudioRunDesigner": return AnnDesignersTypes.AnnAudioRunDesigner;
                case "AnnButtonRunDesigner": return AnnDesignersTypes.AnnButtonRunDesigner;
                case "AnnTextRollupRunDesigner": return AnnDesignersTypes.AnnTextRollupRunDesigner;
                // 0 is returned for unknown types, so callers must treat 0 as "not recognised"
                // rather than as a designer kind.
                default: return 0;
            }
        }

        /// <summary>
        /// Wraps the argument's library object, not this instance's, as a cross-product draw
        /// designer. The internal constructor casts, so an object of another designer type throws
        /// InvalidCastException. Use GetDesignerType first to pick the right getter.
        /// </summary>
        AnnCrossProductDrawDesigner IAnnDesigner.GetCrossProductDrawDesigner(AnnDesigner designer)
        {
            // A wrapper built with the public constructor has no library object, so null is
            // returned rather than a wrapper around nothing. A null designer argument itself
            // throws.
            if (designer.TheObject == null)
                return null;

            return new AnnCrossProductDrawDesigner(designer.TheObject);
        }

        /// <summary>
        /// Any designer whose library type derives from AnnDrawDesigner can be viewed this way. The
        /// result shares the same library object, but it is a separate wrapper with its own OnDraw
        /// subscribers.
        /// </summary>
        AnnDrawDesigner IAnnDesigner.GetDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnDrawDesigner(designer.TheObject);
        }

        AnnFreehandDrawDesigner IAnnDesigner.GetFreehandDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnFreehandDrawDesigner(designer.TheObject);
        }

        AnnLineDrawDesigner IAnnDesigner.GetLineDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnLineDrawDesigner(designer.TheObject);
        }

        AnnPointDrawDesigner IAnnDesigner.GetPointDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnPointDrawDesigner(designer.TheObject);
        }

        AnnPolylineDrawDesigner IAnnDesigner.GetPolylineDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnPolylineDrawDesigner(designer.TheObject);
        }

        AnnProtractorDrawDesigner IAnnDesigner.GetProtractorDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnProtractorDrawDesigner(designer.TheObject);
        }

        AnnRectangleDrawDesigner IAnnDesigner.GetRectangleDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnRectangleDrawDesigner(designer.TheObject);
        }

        AnnTextDrawDesigner IAnnDesigner.GetTextDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnTextDrawDesigner(designer.TheObject);
        }

        AnnTextPointerDrawDesigner IAnnDesigner.GetTextPointerDrawDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnTextPointerDrawDesigner(designer.TheObject);
        }

        AnnCrossProductEditDesigner IAnnDesigner.GetCrossProductEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnCrossProductEditDesigner(designer.TheObject);
        }

        /// <summary>
        /// The cast succeeds only for library designers that derive from AnnEditDesigner.
        /// </summary>
        AnnEditDesigner IAnnDesigner.GetEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnEditDesigner(designer.TheObject);
        }

        AnnGroupEditDesigner IAnnDesigner.GetGroupEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnGroupEditDesigner(designer.TheObject);
        }

        AnnLineEditDesigner IAnnDesigner.GetLineEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnLineEditDesigner(designer.TheObject);
        }

        AnnNewGroupEditDesigner IAnnDesigner.GetNewGroupEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnNewGroupEditDesigner(designer.TheObject);
        }

        AnnPointEditDesigner IAnnDesigner.GetPointEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnPointEditDesigner(designer.TheObject);
        }

        AnnPolylineEditDesigner IAnnDesigner.GetPolylineEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnPolylineEditDesigner(designer.TheObject);
        }

        AnnProtractorEditDesigner IAnnDesigner.GetProtractorEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnProtractorEditDesigner(designer.TheObject);
        }

        AnnRectangleEditDesigner IAnnDesigner.GetRectangleEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnRectangleEditDesigner(designer.TheObject);
        }

        AnnTextPointerEditDesigner IAnnDesigner.GetTextPointerEditDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnTextPointerEditDesigner(designer.TheObject);
        }

        AnnAudioRunDesigner IAnnDesigner.GetAudioRunDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnAudioRunDesigner(designer.TheObject);
        }

        AnnButtonRunDesigner IAnnDesigner.GetButtonRunDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnButtonRunDesigner(designer.TheObject);
        }

        /// <summary>
        /// The cast succeeds only for library designers that derive from AnnRunDesigner.
        /// </summary>
        AnnRunDesigner IAnnDesigner.GetRunDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnRunDesigner(designer.TheObject);
        }

        AnnTextRollupRunDesigner IAnnDesigner.GetTextRollupRunDesigner(AnnDesigner designer)
        {
            if (designer.TheObject == null)
                return null;

            return new AnnTextRollupRunDesigner(designer.TheObject);
        }

    }
    #endregion IAnnDesigner

    #region IAnnCrossProductDrawDesigner

    [Guid("0165100B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnCrsProdDrwDes")]
    [ComVisible(true)]
    public class AnnCrossProductDrawDesigner : ObjectSafety, IAnnCrossProductDrawDesigner
    {
        [NonSerialized]
        Leadtools.Annotations.AnnCrossProductDrawDesigner _theObject;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnCrossProductDrawDesigner()
            : base()
        {
            // The public constructor creates its own library designer, so the wrapper is usable
            // without a converter.
            _theObject = new Leadtools.Annotations.AnnCrossProductDrawDesigner();
        }

        internal AnnCrossProductDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnCrossProductDrawDesigner)theObject;
        }


        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnCrossProductDrawDesigner)value;
            }
        }

        bool IAnnCrossProductDrawDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnCrossProductDrawDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnCrossProductDrawDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        /// <summary>
        /// Gives the draw-designer view of the same library object. It is a new wrapper on every
        /// read, so OnDraw subscriptions made on one view do not carry over to another.
        /// </summary>
        IAnnDrawDesigner IAnnCrossProductDrawDesigner.AnnDrawDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDrawDesigner(TheObject);
            }
        }
    }
    #endregion IAnnCrossProductDrawDesigner

    #region IAnnDrawDesigner
#if EVENTS_REPEAT // IAnnDrawDesignerEvents is built from LorraVan.cs (the fuller copy)
    /// <summary>
    /// There are no methods to implement in the interface IAnnDrawDesignerEvents
    /// The class is just used to be implemented by the IAnnDrawDesigner interface
    /// The methods in this interface are going to be called by the class AnnDrawDesigner
    /// </summary>
    [Guid("0165100D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public interface IAnnDrawDesignerEvents
    {
    }

#endif
    /// <summary>
    /// The delegate of the OnDraw event
    /// </summary>
    public delegate void DrawDelegate(IAnnObject objectDrawn, AnnOperationStatus operationStatus, ref bool cancel);

    /// <summary>
    /// The type of the events
    /// </summary>
    public enum AnnDrawDesignerEventsIDs
    {
        OnDraw
    }

    /// <summary>
    /// The event source object
    /// </summary>
    [Guid("0165100C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnDrwDes")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(IAnnDrawDesignerEvents))]
    public class AnnDrawDesigner : ObjectSafety, IAnnDrawDesigner
    {
        [NonSerialized]
        Leadtools.Annotations.AnnDrawDesigner _theObject;

        /// <summary>
        /// Raised from MyDrawEventHandler with the drawn object, its operation status and a cancel
        /// flag the handler may set.
        /// </summary>
        public event DrawDelegate OnDraw;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnDrawDesigner()
            : base()
        {
        }

        internal AnnDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnDrawDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnDrawDesigner)value;
            }
        }

        /// <summary>
        /// Reads wrap the library template in a new AnnObject each time. Writes unwrap the given
        /// wrapper, so its TheObject must be a library AnnObject.
        /// </summary>
        AnnObject IAnnDrawDesigner.ObjectTemplate
        {
            get
            {
                if (_theObject.ObjectTemplate == null)
                    return null;
                else
                    return new AnnObject(_theObject.ObjectTemplate);
            }
            set
            {
                _theObject.ObjectTemplate = (value == null) ? null : (Leadtools.Annotations.AnnObject)value.TheObject;
            }

        }

        bool IAnnDrawDesigner.ExtendedMode
        {
            get
            {
                return _theObject.ExtendedMode;
            }
            set
            {
                _theObject.ExtendedMode = value;
            }
        }

        /// <summary>
        /// Key that toggles extended drawing while held. It is passed through to the library
        /// unchanged.
        /// </summary>
        Keys IAnnDrawDesigner.ExtendedModeModifierKey
        {
            get
            {
                return _theObject.ExtendedModeModifierKey;
            }
            set
            {
                _theObject.ExtendedModeModifierKey = value;
            }
        }

        void IAnnDrawDesigner.Cancel()
        {
            _theObject.Cancel();
        }

        bool IAnnDrawDesigner.DoubleClick()
        {
            EventArgs e = new EventArgs();
            return _theObject.DoubleClick(e);
        }

        /// <summary>
        /// Each call adds another subscription to the library's Draw event. Enabling twice makes
        /// MyDrawEventHandler run twice per draw, and OnDraw fires twice for every draw.
        /// </summary>
        void IAnnDrawDesigner.EnableEvent(AnnDrawDesignerEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case AnnDrawDesignerEventsIDs.OnDraw:
                    _theObject.Draw += MyDrawEventHandler;
                    break;
            }
        }

        /// <summary>
        /// Removes one subscription per call, so it must be called once for each EnableEvent to
        /// silence OnDraw completely. Removing when none is attached has no effect.
        /// </summary>
        void IAnnDrawDesigner.DisableEvent(AnnDrawDesignerEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case AnnDrawDesignerEventsIDs.OnDraw:
                    _theObject.Draw -= MyDrawEventHandler;
                    break;
            }
        }

        /// <summary>
        /// Gives the base designer view of the same library object, for type queries and
        /// conversions. A new wrapper is created on every read.
        /// </summary>
        IAnnDesigner IAnnDrawDesigner.AnnDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDesigner(TheObject);
            }
        }

        /// <summary>
        /// Runs only while OnDraw has been enabled through EnableEvent. The library's cancel flag
        /// is copied into a local because an event field cannot be passed by ref. The handler's
        /// value is then written back, so a client setting cancel to true stops the operation. If
        /// no client is subscribed, e.Cancel is left untouched.
        /// </summary>
        private void MyDrawEventHandler(object sender, Leadtools.Annotations.AnnDrawDesignerEventArgs e)
        {
            if (OnDraw != null)
            {
                // Seed with the library's current value so a handler that does not touch cancel
                // leaves it unchanged.
                bool cancel = e.Cancel;
                // A new AnnObject wrapper is created for every raised event, so clients get a
                // fresh wrapper each time even for the same drawn object.
                OnDraw(new AnnObject(e.Object), (AnnOperationStatus)e.OperationStatus, ref cancel);
                e.Cancel = cancel;
            }
        }

    }
    #endregion IAnnDrawDesigner

    #region IAnnFreehandDraDesigner

    [Guid("0165100E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnFrehndDrwDes")]
    [ComVisible(true)]
    public class AnnFreehandDrawDesigner : ObjectSafety, IAnnFreehandDrawDesigner
    {
        [NonSerialized]
        Leadtools.Annotations.AnnFreehandDrawDesigner _theObject;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnFreehandDrawDesigner()
            : base()
        {
            _theObject = new Leadtools.Annotations.AnnFreehandDrawDesigner();
        }

        internal AnnFreehandDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnFreehandDrawDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnFreehandDrawDesigner)value;
            }
        }

        /// <summary>
        /// Passed straight through to the library freehand designer. Range checking, if any, is the
        /// library's.
        /// </summary>
        int IAnnFreehandDrawDesigner.Spacing
        {
            get
            {
                return _theObject.Spacing;
            }
            set
            {
                _theObject.Spacing = value;
            }
        }

        bool IAnnFreehandDrawDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnFreehandDrawDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnFreehandDrawDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        IAnnDrawDesigner IAnnFreehandDrawDesigner.AnnDrawDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDrawDesigner(TheObject);
            }
        }

    }
    #endregion IAnnFreehandDraDesigner

     // IAnnLineDrawDesigner ----- using IAnnDrawDesigner
     // ------------------------------------------------------------------------
    [Guid("0165100F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnLineDrwDes")]
    [ComVisible(true)]
    public class AnnLineDrawDesigner : ObjectSafety, IAnnLineDrawDesigner
    {
        [NonSerialized()]
        Leadtools.Annotations.AnnLineDrawDesigner _theObject;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnLineDrawDesigner()
            : base()
        {
            _theObject = new Leadtools.Annotations.AnnLineDrawDesigner();
        }

        internal AnnLineDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnLineDrawDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnLineDrawDesigner)value;
            }
        }

        bool IAnnLineDrawDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnLineDrawDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnLineDrawDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        IAnnDrawDesigner IAnnLineDrawDesigner.AnnDrawDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDrawDesigner(TheObject);
            }
        }
    }

     // IAnnPointDrawDesigner
     // ------------------------------------------------------------------------
    [Guid("01651010-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnPtDrwDes")]
    [ComVisible(true)]
    public class AnnPointDrawDesigner : ObjectSafety, IAnnPointDrawDesigner
    {
        [NonSerialized]
        Leadtools.Annotations.AnnPointDrawDesigner _theObject;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnPointDrawDesigner()
            : base()
        {
            _theObject = new Leadtools.Annotations.AnnPointDrawDesigner();
        }

        internal AnnPointDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnPointDrawDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnPointDrawDesigner)value;
            }
        }

        bool IAnnPointDrawDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnPointDrawDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnPointDrawDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        IAnnDrawDesigner IAnnPointDrawDesigner.AnnDrawDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDrawDesigner(TheObject);
            }
        }

    }

     // IAnnPolylineDrawDesigner
     // ------------------------------------------------------
     /// <summary>
     /// <para> This interface represents a <see cref="Leadtools.Annotations.AnnPolylineDrawDesigner" /> object that is used to draw annotation polyline 
     /// objects.</para>
     /// </summary>
    [Guid("01651011-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnPolylineDrwDes")]
    [ComVisible(true)]
    public class AnnPolylineDrawDesigner : ObjectSafety, IAnnPolylineDrawDesigner
    {
        [NonSerialized]
        Leadtools.Annotations.AnnPolylineDrawDesigner _theObject;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnPolylineDrawDesigner()
            : base()
        {
            _theObject = new Leadtools.Annotations.AnnPolylineDrawDesigner();
        }

        internal AnnPolylineDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnPolylineDrawDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnPolylineDrawDesigner)value;
            }
        }

        bool IAnnPolylineDrawDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnPolylineDrawDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnPolylineDrawDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        /// <summary>
        /// Polyline drawing takes double-click through the library, which the other shape draw
        /// designers here do not expose.
        /// </summary>
        bool IAnnPolylineDrawDesigner.DoubleClick()
        {
            EventArgs e = new EventArgs();
            return _theObject.DoubleClick(e);
        }

        IAnnDrawDesigner IAnnPolylineDrawDesigner.AnnDrawDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDrawDesigner(TheObject);
            }
        }

    }

     // IAnnProtractorDrawDesigner
     // --------------------------------------------------------------
    [Guid("01651012-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraVia.AnnProtractDrwDes")]
    [ComVisible(true)]
    public class AnnProtractorDrawDesigner : ObjectSafety, IAnnProtractorDrawDesigner
    {
        [NonSerialized]
        Leadtools.Annotations.AnnProtractorDrawDesigner _theObject;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnnProtractorDrawDesigner()
            : base()
        {
            _theObject = new Leadtools.Annotations.AnnProtractorDrawDesigner();
        }

        internal AnnProtractorDrawDesigner(object theObject)
            : base()
        {
            _theObject = (Leadtools.Annotations.AnnProtractorDrawDesigner)theObject;
        }

        /// <summary>
        /// This property returns an instance of the object used as a reference from VB6 client.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Annotations.AnnProtractorDrawDesigner)value;
            }
        }

        /// <summary>
        /// Passed to the library, which abandons the operation in progress.
        /// </summary>
        void IAnnProtractorDrawDesigner.Cancel()
        {
            _theObject.Cancel();
        }

        bool IAnnProtractorDrawDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseDown(e);
        }

        bool IAnnProtractorDrawDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseMove(e);
        }

        bool IAnnProtractorDrawDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, clicks, x, y, delta);
            return _theObject.MouseUp(e);
        }

        IAnnDrawDesigner IAnnProtractorDrawDesigner.AnnDrawDesigner
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new AnnDrawDesigner(TheObject);
            }
        }

    }
}
