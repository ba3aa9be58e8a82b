/*
 * Wraps a Leadtools color dialog and its string resources as COM-visible objects so COM clients
 * can use them. Each wrapper holds one library object in _theObject and forwards every member to
 * it. Enums are cast by numeric value between the interop types and the library types, and images,
 * colors and lookup tables are wrapped in RalteRex types. Events are opt-in: a client calls
 * EnableEvent to hook the library's Help event to a private handler, which re-raises it through
 * the COM source event OnHelp. ShowDialog turns an integer window handle into a WinForms owner
 * through MyWin32Window.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using RalteRex;
using Leadtools;
using Leadtools.WinForms;
using VALNODEXWinFormsCommonDialogsColorInterop;
using System.Windows.Forms;
using Leadtools.WinForms.CommonDialogs.Color;

namespace VALNODEXWinFormsCommonDialogsColorInterop
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// members only through IRasterColorDialogString, under the fixed ProgId and GUID given here.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXWinFrmsCmnDlgsClr.RasClrDlgStr")]
    [Guid("016512AF-B1BA-11CE-ABC6-F5B2E79D9E3F")]

    public class RasterColorDialogString : RalteRex.ObjectSafety, IRasterColorDialogString
    {
        /// <summary>
        /// Stays null after the parameterless constructor until Ctor or the TheObject setter
        /// assigns it, so DialogStringId, String and ToString throw NullReferenceException before
        /// then.
        /// </summary>
        Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogString _theObject;

        /// <summary>
        /// COM activation goes through this public parameterless constructor; unlike the
        /// window-level dialog wrapper it creates no inner object, so clients must call Ctor next.
        /// </summary>
        public RasterColorDialogString()
        {

        }

        /// <summary>
        /// GetDialogString uses this to wrap a library string it already holds; an argument of any
        /// other type throws InvalidCastException.
        /// </summary>
        internal RasterColorDialogString(Object theObject)
        {
            _theObject = (Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogString)theObject;
        }

        /// <summary>
        /// Exposes the inner library object untyped so other wrappers, such as SetDialogString, can
        /// unwrap it; the internal setter casts the same way as the constructor.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogString)value;
            }
        }

        /// <summary>
        /// COM cannot call a constructor with arguments, so a client creates the wrapper and then
        /// calls Ctor to build the library string from a default text and an id, replacing any
        /// object held before; both enums must share numeric values for the cast to keep its
        /// meaning.
        /// </summary>
        void IRasterColorDialogString.Ctor(string defaultString, RasterColorDialogStringsId id)
        {
            _theObject = new Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogString(defaultString, (Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogStringsId)id);
        }

        RasterColorDialogStringsId IRasterColorDialogString.DialogStringId
        {
            get
            {
                return (VALNODEXWinFormsCommonDialogsColorInterop.RasterColorDialogStringsId)_theObject.DialogStringId;
            }
        }

        System.String IRasterColorDialogString.String
        {
            get
            {
                return _theObject.String;
            }
            set
            {
                _theObject.String = value;
            }
        }

        /// <summary>
        /// Returns the library object's text, not the wrapper's type name that Object.ToString
        /// would give.
        /// </summary>
        System.String IRasterColorDialogString.ToString()
        {
            return _theObject.ToString();
        }
    }


    /// <summary>
    /// Minimal IWin32Window that only carries a raw window handle, letting ShowDialog pass a COM
    /// client's owner window to WinForms.
    /// </summary>
    public class MyWin32Window : System.Windows.Forms.IWin32Window
    {
        IntPtr _hwnd;
        public MyWin32Window(IntPtr handle)
        {

            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }



    /// <summary>
    /// IRasterWindowLevelDialogEvents is named as the COM source interface so COM clients can sink
    /// the OnHelp event declared below.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXWinFrmsCmnDlgsClr.RasWndLevelDlg")]
    [Guid("016512B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]

    [ComSourceInterfaces(typeof(IRasterWindowLevelDialogEvents))]
    public class RasterWindowLevelDialog : RalteRex.ObjectSafety, IRasterWindowLevelDialog
    {
        /// <summary>
        /// Created by the public constructor, so this wrapper is usable right after COM activation;
        /// every property below reads or writes it directly.
        /// </summary>
        Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog _theObject;

        public RasterWindowLevelDialog()
        {
            _theObject = new Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog();
        }

        internal RasterWindowLevelDialog(Object theObject)
        {
            _theObject = (Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog)value;
            }
        }

        System.Boolean IRasterWindowLevelDialog.AutoProcess
        {
            get
            {
                return _theObject.AutoProcess;
            }
            set
            {
                _theObject.AutoProcess = value;
            }
        }

        System.Boolean IRasterWindowLevelDialog.ZoomToFit
        {
            get
            {
                return _theObject.ZoomToFit;
            }
            set
            {
                _theObject.ZoomToFit = value;
            }
        }

        System.Boolean IRasterWindowLevelDialog.ShowPreview
        {
            get
            {
                return _theObject.ShowPreview;
            }
            set
            {
                _theObject.ShowPreview = value;
            }
        }

        System.Boolean IRasterWindowLevelDialog.ShowHelp
        {
            get
            {
                return _theObject.ShowHelp;
            }
            set
            {
                _theObject.ShowHelp = value;
            }
        }

        /// <summary>
        /// Null maps to null both ways; otherwise each read returns a new RalteRex wrapper around
        /// the library image and the setter hands over value.TheObject.
        /// </summary>
        RalteRex.RasterImage IRasterWindowLevelDialog.Image
        {
            get
            {
                if (_theObject.Image == null)
                    return null;
                else
                    return new RalteRex.RasterImage(_theObject.Image);
            }
            set
            {
                _theObject.Image = (value == null ? null : (Leadtools.RasterImage)value.TheObject);
            }
        }

        System.Boolean IRasterWindowLevelDialog.ShowZoomLevel
        {
            get
            {
                return _theObject.ShowZoomLevel;
            }
            set
            {
                _theObject.ShowZoomLevel = value;
            }
        }

        System.Boolean IRasterWindowLevelDialog.ShowRange
        {
            get
            {
                return _theObject.ShowRange;
            }
            set
            {
                _theObject.ShowRange = value;
            }
        }

        /// <summary>
        /// Each read wraps the current table in a new RalteRex object; the setter reads the
        /// wrapper's _rasterColorData field, so a null value throws NullReferenceException.
        /// </summary>
        RalteRex.RasterColorIndexProperty IRasterWindowLevelDialog.LookupTable
        {
            get
            {
                return new RalteRex.RasterColorIndexProperty(_theObject.LookupTable);
            }
            set
            {
                _theObject.LookupTable = value._rasterColorData;
            }
        }

        System.Boolean IRasterWindowLevelDialog.Signed
        {
            get
            {
                return _theObject.Signed;
            }
            set
            {
                _theObject.Signed = value;
            }
        }

        System.Int32 IRasterWindowLevelDialog.LowBit
        {
            get
            {
                return _theObject.LowBit;
            }
            set
            {
                _theObject.LowBit = value;
            }
        }

        System.Int32 IRasterWindowLevelDialog.HighBit
        {
            get
            {
                return _theObject.HighBit;
            }
            set
            {
                _theObject.HighBit = value;
            }
        }

        System.Int32 IRasterWindowLevelDialog.Low
        {
            get
            {
                return _theObject.Low;
            }
            set
            {
                _theObject.Low = value;
            }
        }

        System.Int32 IRasterWindowLevelDialog.High
        {
            get
            {
                return _theObject.High;
            }
            set
            {
                _theObject.High = value;
            }
        }

        /// <summary>
        /// Each read wraps the library color in a new RalteRex.RasterColor; the setter casts
        /// value.TheObject, so null is not accepted, and EndColor follows the same pattern.
        /// </summary>
        RalteRex.RasterColor IRasterWindowLevelDialog.StartColor
        {
            get
            {
                return new RalteRex.RasterColor(_theObject.StartColor);
            }
            set
            {
                _theObject.StartColor = (Leadtools.RasterColor)value.TheObject;
            }
        }

        RalteRex.RasterColor IRasterWindowLevelDialog.EndColor
        {
            get
            {
                return new RalteRex.RasterColor(_theObject.EndColor);
            }
            set
            {
                _theObject.EndColor = (Leadtools.RasterColor)value.TheObject;
            }
        }

        System.Int32 IRasterWindowLevelDialog.Factor
        {
            get
            {
                return _theObject.Factor;
            }
            set
            {
                _theObject.Factor = value;
            }
        }

        /// <summary>
        /// The flags are cast by numeric value, so combined bits pass through unchanged as long as
        /// both flag enums use the same bit values.
        /// </summary>
        RalteRex.RasterPaletteWindowLevelFlags IRasterWindowLevelDialog.WindowLevelFlags
        {
            get
            {
                return (RalteRex.RasterPaletteWindowLevelFlags)_theObject.WindowLevelFlags;
            }
            set
            {
                _theObject.WindowLevelFlags = (Leadtools.RasterPaletteWindowLevelFlags)value;
            }
        }

        VALNODEXWinFormsCommonDialogsColorInterop.RasterColorDialogString
            VALNODEXWinFormsCommonDialogsColorInterop.IRasterWindowLevelDialog.GetDialogString(
                                RasterColorDialogStringsId id)
        {
            // GetDialogString is static on the library dialog, so the string comes from shared
            // state, not from this wrapper's _theObject; a null result is returned to COM as null.
            Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogString stringObject = Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog.GetDialogString((Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogStringsId)id);
            if (stringObject == null)
                return null;
            else
                return new VALNODEXWinFormsCommonDialogsColorInterop.RasterColorDialogString(stringObject);
        }

        void IRasterWindowLevelDialog.SetDialogString(VALNODEXWinFormsCommonDialogsColorInterop.RasterColorDialogString newDialogString)
        {
            // Also static, so the new string affects shared dialog state; null is passed on as
            // null, otherwise the wrapper's inner library string is handed over.
            Leadtools.WinForms.CommonDialogs.Color.RasterWindowLevelDialog.SetDialogString
  (newDialogString == null ? null :
   (Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogString)newDialogString.TheObject);
        }

        /// <summary>
        /// Each call adds one more handler, so enabling OnHelp twice makes one Help event raise
        /// OnHelp twice until DisableEvent is called as often; ids other than OnHelp are ignored.
        /// </summary>
        void IRasterWindowLevelDialog.EnableEvent(RasterWindowLevelDialogEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case RasterWindowLevelDialogEventsIDs.OnHelp:
                    _theObject.Help += new EventHandler<Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogHelpEventArgs>(MyRasterWindowLevelDialogHelpEventHandler);
                    break;

                default:
                    break;
            }
        }

        void IRasterWindowLevelDialog.DisableEvent(RasterWindowLevelDialogEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case RasterWindowLevelDialogEventsIDs.OnHelp:
                    // Removing a new delegate works because delegates compare by target and
                    // method, so this drops one earlier subscription; if none exists nothing
                    // changes.
                    _theObject.Help -= new EventHandler<Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogHelpEventArgs>(MyRasterWindowLevelDialogHelpEventHandler);
                    break;

            }
        }

        /// <summary>
        /// Reading the count throws if the table is null. Setting it replaces the table with a new
        /// array of that many default-valued colors and discards the old entries; a negative value
        /// throws OverflowException.
        /// </summary>
        System.Int32 IRasterWindowLevelDialog.LookupTableCount
        {
            get
            {
                return _theObject.LookupTable.Length;
            }
            set
            {
                _theObject.LookupTable = new Leadtools.RasterColor[value];
            }
        }

        System.Windows.Forms.DialogResult IRasterWindowLevelDialog.ShowDialog(Int32 owner)
        {
            // COM passes the owner as a 32-bit handle; it is widened into an IntPtr and wrapped so
            // the IWin32Window overload of ShowDialog can parent the dialog to the client's
            // window.
            IntPtr ptr = new IntPtr(owner);
            MyWin32Window hWnd = new MyWin32Window(ptr);
            return _theObject.ShowDialog(hWnd);
        }

        /// <summary>
        /// Backing delegate for OnHelp; it stays null until someone subscribes, and the handler
        /// below checks for that.
        /// </summary>
        private RasterWindowLevelDialogHelpDelegate OnHelpEvent;

        public event RasterWindowLevelDialogHelpDelegate OnHelp
        {
            // Synchronized locks on this instance for add and remove, so concurrent subscribers do
            // not overwrite each other's changes to OnHelpEvent.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnHelpEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnHelpEvent -= value;
            }
        }

        /// <summary>
        /// Runs only after EnableEvent has hooked it to the library's Help event; it passes on just
        /// e.Dialog, cast to RasterColorDialogHelpName, and does nothing when OnHelp has no
        /// subscribers.
        /// </summary>
        private void MyRasterWindowLevelDialogHelpEventHandler(Object sender, Leadtools.WinForms.CommonDialogs.Color.RasterColorDialogHelpEventArgs e)
        {
            if (OnHelpEvent != null)
                OnHelpEvent((RasterColorDialogHelpName)e.Dialog);
        }
    }
}
