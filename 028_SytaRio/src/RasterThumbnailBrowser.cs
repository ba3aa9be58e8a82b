/*
 * Wraps the imaging library's WinForms thumbnail browser as a COM-creatable ActiveX control, so a
 * COM host can drive it through IRasterThumbnailBrowser and receive its events through
 * IRasterThumbnailBrowserEvents. Values cross the boundary as wrapper objects from the RalteRex,
 * PelbeTix and SytaRio namespaces. Getters build a new wrapper around the base value, and setters
 * unwrap through TheObject or convert with ToSize, ToColor, ToPoint and similar calls, while enums
 * are cast by number. Events flow in two steps: EnableEvent attaches a private handler to a base
 * event, and that handler raises the matching public On* event, copying ref arguments back where a
 * sink may change them. Registration hooks add ActiveX keys under the class's CLSID key at COM
 * registration and delete that key at unregistration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
 
namespace SytaRio
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach the control
    /// through the interfaces it implements. The GUID is the CLSID that ComRegister and
    /// ComUnregister build their registry key from. ComSourceInterfaces publishes the public On*
    /// events to connection-point sinks by matching their names to IRasterThumbnailBrowserEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("016512CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXWinFrms.RasThumbnailBrowser")]
    [ComSourceInterfaces(typeof(IRasterThumbnailBrowserEvents))]
    [ComVisible(true)]
    public class RasterThumbnailBrowser : Leadtools.WinForms.RasterThumbnailBrowser, IRasterThumbnailBrowser, RalteRex.IObjectSafety
    {
        // The untrusted caller and data options, which the control refuses: it is not safe for scripting
        const Int32 INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        const Int32 INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        /// <summary>
        /// HRESULT values handed back to the COM caller. unchecked is required because 0x80004005
        /// is above Int32.MaxValue and only fits as the negative Int32 with the same bit pattern.
        /// </summary>
        const Int32 S_OK = 0;
        const Int32 E_FAIL = unchecked((Int32)0x80004005);

        /// <summary>
        /// Only the border style is set here. No base event is subscribed, so none of the public
        /// On* events can fire until a COM client calls EnableEvent for its id.
        /// </summary>
        public RasterThumbnailBrowser()
        {
            base.BorderStyle = BorderStyle.Fixed3D;
        }
 
        /// <summary>
        /// Reports zero supported and zero enabled options whatever interface riid names, so a host
        /// that asks is told no safety option is offered. The catch only rethrows what it caught,
        /// so a failure reaches the caller as an exception rather than as an HRESULT.
        /// </summary>
        int RalteRex.IObjectSafety.GetInterfaceSafetyOptions(
            ref Guid riid,
            out Int32 pdwSupportedOptions,
            out Int32 pdwEnabledOptions
            )
        {
            try
            {
                pdwSupportedOptions = 0;
 
                pdwEnabledOptions = 0;
 
                // Both out parameters must be assigned before returning; assigning them first also
                // satisfies the compiler on the success path.
                return S_OK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// riid is not consulted, so every interface gets the same answer. Bits other than the two
        /// untrusted options are accepted and have no effect, because the control keeps no state
        /// from this call.
        /// </summary>
        int RalteRex.IObjectSafety.SetInterfaceSafetyOptions(
            ref Guid riid,
            Int32 dwOptionSetMask,
            Int32 dwEnabledOptions
            )
        {
            try
            {
                // Fails only when a bit is both in the mask and enabled, and that bit is one of
                // the two untrusted options. For example, mask 3 with enabled 1 gives 3 & 1 & 3 =
                // 1, so the result is E_FAIL. Mask 2 with enabled 1 gives 0, so the result is
                // S_OK, because the enabled caller bit lies outside the mask. Mask 3 with enabled
                // 0 also gives S_OK, since turning the options off is accepted.
                return ((dwOptionSetMask & dwEnabledOptions & (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA)) != 0) ? E_FAIL : S_OK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs when the assembly is registered for COM, once for this type, and adds the keys an
        /// ActiveX host looks for. Every value is derived from t: its GUID picks the key, and its
        /// assembly supplies the type library and version. It writes under HKEY_CLASSES_ROOT, so
        /// registration needs write access there.
        /// </summary>
        [ComRegisterFunction]
        public static void ComRegister(Type t)
        {
            // Format "B" gives the braced GUID form, which is how keys under CLSID are named.
            // ComUnregister builds the same string, so the two must stay in step.
            string keyname = @"CLSID\" + t.GUID.ToString("B");
 
            // Open the key for read-write access so the control can extend itself.
            using (RegistryKey regkey = Registry.ClassesRoot.OpenSubKey(keyname, true))
            {
                // Insert our own InprocServer32 entry.
                using (RegistryKey inprockey = regkey.OpenSubKey("InprocServer32", true))
                {
                    // The default value is rewritten only if InprocServer32 already exists. It is
                    // pointed at mscoree.dll in the system directory, the runtime shim that loads
                    // the managed class into the host process.
                    if (inprockey != null)
                        inprockey.SetValue("", Environment.SystemDirectory.ToString() + @"\mscoree.dll");
                }
 
                // CreateSubKey opens the key when it already exists. Registering again overwrites
                // these values instead of failing or adding duplicate keys.
                using (RegistryKey ik = regkey.CreateSubKey("DefaultIcon"))
                {
                    string location = System.Reflection.Assembly.GetAssembly(typeof(RasterThumbnailBrowser)).Location;
                    // The assembly file path plus ",0" selects the first icon resource in that
                    // file.
                    ik.SetValue("", location + ",0");
                }
 
                // Mark as an ActiveX control.
                regkey.CreateSubKey("Control").Close();
                
                using (RegistryKey mk = regkey.CreateSubKey("MiscStatus"))
                {
                    // Stored as a string default value, and the same value is written on every
                    // registration.
                    mk.SetValue("", "131457");
                }
                using (RegistryKey tk = regkey.CreateSubKey("TypeLib"))
                {
                    // The LIBID is derived from the assembly rather than from t. It is written
                    // braced, like the CLSID, so the host can find the type library that describes
                    // the control's interfaces.
                    Guid libID = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
                    tk.SetValue("", libID.ToString("B"));
                }
 
                using (RegistryKey vk = regkey.CreateSubKey("Version"))
                {
                    var version = t.Assembly.GetName().Version;
                    string versionName = String.Format("{0}.{1}", version.Major, version.Minor);
                    // Substitute 1.0 for an unset version.
                    if (versionName == "0.0")
                        versionName = "1.0";
 
                    // After the substitution, an assembly whose version is 0.0.x.x registers as
                    // "1.0" instead of "0.0".
                    vk.SetValue("", versionName);
                }

                // Also add a hint for Visual Studio be able to show this control in the toolbox
                using (RegistryKey nk = regkey.CreateSubKey("ToolBoxBitmap32"))
                {
                    // The toolbox bitmap path comes from the assembly that defines
                    // RasterImageViewer, not from t, with resource index 1. If both types live in
                    // the same assembly, this is the same file the DefaultIcon entry uses.
                    string location = System.Reflection.Assembly.GetAssembly(typeof(RasterImageViewer)).Location;
                    nk.SetValue("", location + ",1");
                }
            }
        }
 
        [ComUnregisterFunction]
        public static void ComUnregister(Type t)
        {
            // The key name is built exactly as in ComRegister, so the tree removed is the one that
            // registration extended.
            string keyname = @"CLSID\" + t.GUID.ToString("B");

            // DeleteSubKeyTree removes the CLSID key together with every subkey ComRegister added,
            // so none of them needs separate removal. It throws when the key does not exist, so
            // unregistering a class that was never registered fails.
            Registry.ClassesRoot.DeleteSubKeyTree(keyname);
        }
 
        #region "LeadtoolsDotNet Imaging Functionality Exposed to COM Components"
 
        /// <summary>
        /// Returns the control itself. The wrapper types follow the same TheObject convention, and
        /// the setters in this class cast value.TheObject back to a library type. TheObject is
        /// therefore how a COM-side wrapper reaches the .NET object behind it.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Each read builds a new PelbeTix.RasterCodecs around the base codecs, so two reads give
        /// two distinct wrapper objects around the same codecs instance.
        /// </summary>
        PelbeTix.RasterCodecs IRasterThumbnailBrowser.Codecs
        {
            get
            {
                if (base.Codecs == null)
                    return null;

                return new PelbeTix.RasterCodecs(base.Codecs);
            }
            set
            {
                // A null wrapper, or one holding nothing, installs a newly created codecs object
                // rather than clearing the property. Through this interface base.Codecs is
                // therefore never set to null. Any other wrapper must hold a
                // Leadtools.Codecs.RasterCodecs, or the cast throws InvalidCastException.
                if (value == null || value.TheObject == null)
                    base.Codecs = new Leadtools.Codecs.RasterCodecs();
                else
                    base.Codecs = (Leadtools.Codecs.RasterCodecs)value.TheObject;
            }
        }

        /// <summary>
        /// Null passes through in both directions: an unset base image reads as null, and assigning
        /// null clears it. This is unlike Codecs, which replaces null with a new object.
        /// </summary>
        RalteRex.RasterImage IRasterThumbnailBrowser.ErrorThumbnail
        {
            get
            {
                if (base.ErrorThumbnail == null)
                    return null;

                return new RalteRex.RasterImage(base.ErrorThumbnail);
            }
            set
            {
                // A non-null value must wrap a Leadtools.RasterImage; anything else makes the cast
                // throw InvalidCastException.
                base.ErrorThumbnail = value == null ? null : (Leadtools.RasterImage)value.TheObject;
            }
        }

        RalteRex.RasterImage IRasterThumbnailBrowser.LoadingThumbnail
        {
            get
            {
                // Follows the same null and wrapping pattern as ErrorThumbnail: a new
                // RalteRex.RasterImage is built per read.
                if(base.LoadingThumbnail == null)
                    return null;

                return new RalteRex.RasterImage(base.LoadingThumbnail);
            }
            set
            {
                base.LoadingThumbnail = value == null ? null : (Leadtools.RasterImage)value.TheObject;
            }
        }

        /// <summary>
        /// Converted by a numeric cast between the two parallel enums, which assumes both define
        /// the same underlying values. A value with no counterpart passes through as a bare number
        /// instead of failing.
        /// </summary>
        RalteRex.RasterSizeFlags IRasterThumbnailBrowser.ThumbnailSizeFlags
        {
            get
            {
                return (RalteRex.RasterSizeFlags)base.ThumbnailSizeFlags;
            }
            set
            {
                base.ThumbnailSizeFlags = (Leadtools.WinForms.RasterSizeFlags)value;
            }
        }

        /// <summary>
        /// Read-only view of the base loading state. No setter exists, so loading is started only
        /// through LoadThumbnails and stopped through CancelLoadingThumbnails.
        /// </summary>
        bool IRasterThumbnailBrowser.IsLoadingThumbnails
        {
            get
            {
                return base.IsLoadingThumbnails;
            }
        }

        void IRasterThumbnailBrowser.CancelLoadingThumbnails()
        {
            base.CancelLoadingThumbnails();
        }

        /// <summary>
        /// The flags reach the base by numeric cast, and path and searchPattern pass through
        /// unchanged. The base AddFile, LoadThumbnail and FinishedLoadingThumbnails events reach
        /// COM sinks only if EnableEvent was called for their ids beforehand.
        /// </summary>
        void IRasterThumbnailBrowser.LoadThumbnails(string path, string searchPattern, RasterThumbnailBrowserLoadFlags flags)
        {
            base.LoadThumbnails(path, searchPattern, (Leadtools.WinForms.RasterThumbnailBrowserLoadFlags)flags);
        }

        ISite IRasterThumbnailBrowser.Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                base.Site = value;
            }
        }

        /// <summary>
        /// The same border the constructor sets to Fixed3D. The System.Windows.Forms.BorderStyle
        /// enum crosses unchanged, with no conversion.
        /// </summary>
        BorderStyle IRasterThumbnailBrowser.BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        bool IRasterThumbnailBrowser.DoubleBuffer
        {
            get
            {
                return base.DoubleBuffer;
            }
            set
            {
                base.DoubleBuffer = value;
            }
        }

        /// <summary>
        /// The getter wraps the current base value in a new RalteRex.RasterPaintProperties on every
        /// read. The setter casts the wrapped object back to the library's RasterPaintProperties
        /// type.
        /// </summary>
        RalteRex.RasterPaintProperties IRasterThumbnailBrowser.PaintProperties
        { 
            get
            {
                return new RalteRex.RasterPaintProperties(base.PaintProperties);
            }
            set
            {
                base.PaintProperties = (Leadtools.RasterPaintProperties)value.TheObject;
            }
        }

        /// <summary>
        /// A new RasterImageListItemCollection wrapper is built around the base collection on each
        /// read, and a null base collection reads as null. No setter is exposed, so callers change
        /// items through the returned collection.
        /// </summary>
        RasterImageListItemCollection IRasterThumbnailBrowser.Items
        { 
            get
            {
                if (base.Items == null)
                    return null;

                return new RasterImageListItemCollection(base.Items);
            }
        }

        /// <summary>
        /// Same wrapping as Items, but around the base selection. Each read reflects the selection
        /// at that moment in a fresh wrapper.
        /// </summary>
        RasterImageListItemCollection IRasterThumbnailBrowser.SelectedItems
        { 
            get
            {
                if(base.SelectedItems == null)
                    return null;

                return new RasterImageListItemCollection(base.SelectedItems);
            }
        }

        /// <summary>
        /// Sizes cross as RalteRex.Size and are converted with FromSize on read and ToSize on write
        /// at every access. ItemImageSize and ItemSpacingSize below follow the same pattern.
        /// </summary>
        RalteRex.Size IRasterThumbnailBrowser.ItemSize
        {
            get
            {
                return RalteRex.Size.FromSize(base.ItemSize);
            }
            set
            {
                base.ItemSize = value.ToSize();
            }
        }

        RalteRex.Size IRasterThumbnailBrowser.ItemImageSize
        {
            get
            {
                return RalteRex.Size.FromSize(base.ItemImageSize);
            }
            set
            {
                base.ItemImageSize = value.ToSize();
            }
        }

        BorderStyle IRasterThumbnailBrowser.ItemImageBorderStyle
        {
            get
            {
                return base.ItemImageBorderStyle;
            }
            set
            {
                base.ItemImageBorderStyle = value;
            }
        }

        BorderStyle IRasterThumbnailBrowser.ItemBorderStyle
        {
            get
            {
                return base.ItemBorderStyle;
            }
            set
            {
                base.ItemBorderStyle = value;
            }
        }

        RalteRex.Size IRasterThumbnailBrowser.ItemSpacingSize
        {
            get
            {
                return RalteRex.Size.FromSize(base.ItemSpacingSize);
            }
            set
            {
                base.ItemSpacingSize = value.ToSize();
            }
        }

        /// <summary>
        /// Item colours are wrapped with the RalteRex.RasterColor constructor on read and converted
        /// with ToColor on write. The three other item colour properties below repeat this.
        /// </summary>
        RalteRex.RasterColor IRasterThumbnailBrowser.ItemForeColor
        {
            get
            {
                return new RalteRex.RasterColor(base.ItemForeColor);
            }
            set
            {
                base.ItemForeColor = value.ToColor();
            }
        }

        RalteRex.RasterColor IRasterThumbnailBrowser.ItemSelectedForeColor
        {
            get
            {
                return new RalteRex.RasterColor(base.ItemSelectedForeColor);
            }
            set
            {
                base.ItemSelectedForeColor = value.ToColor();
            }
        }

        RalteRex.RasterColor IRasterThumbnailBrowser.ItemBackColor
        {
            get
            {
                return new RalteRex.RasterColor(base.ItemBackColor);
            }
            set
            {
                base.ItemBackColor = value.ToColor();
            }
        }

        RalteRex.RasterColor IRasterThumbnailBrowser.ItemSelectedBackColor
        {
            get
            {
                return new RalteRex.RasterColor(base.ItemSelectedBackColor);
            }
            set
            {
                base.ItemSelectedBackColor = value.ToColor();
            }
        }

        /// <summary>
        /// Same null-preserving image wrapping as ErrorThumbnail and LoadingThumbnail.
        /// </summary>
        RalteRex.RasterImage IRasterThumbnailBrowser.SelectUserImage
        {
            get
            {
                if (base.SelectUserImage == null)
                    return null;

                return new RalteRex.RasterImage(base.SelectUserImage);
            }
            set
            {
                base.SelectUserImage = value == null ? null : (Leadtools.RasterImage)value.TheObject;
            }
        }

        /// <summary>
        /// Numeric enum cast in both directions, as with ThumbnailSizeFlags. ViewStyle and
        /// ScrollStyle below use the same conversion.
        /// </summary>
        RasterImageListSelectionMode IRasterThumbnailBrowser.SelectionMode
        {
            get
            {
                return (SytaRio.RasterImageListSelectionMode)base.SelectionMode;
            }
            set
            {
                base.SelectionMode = (Leadtools.WinForms.RasterImageListSelectionMode)value;
            }
        }

        bool IRasterThumbnailBrowser.EnableRubberBandSelection
        {
            get
            {
                return base.EnableRubberBandSelection;
            }
            set
            {
                base.EnableRubberBandSelection = value;
            }
        }

        bool IRasterThumbnailBrowser.AutoDeselectItems
        {
            get
            {
                return base.AutoDeselectItems;
            }
            set
            {
                base.AutoDeselectItems = value;
            }
        }

        RasterImageListViewStyle IRasterThumbnailBrowser.ViewStyle
        {
            get
            {
                return (SytaRio.RasterImageListViewStyle)base.ViewStyle;
            }
            set
            {
                base.ViewStyle = (Leadtools.WinForms.RasterImageListViewStyle)value;
            }
        }

        bool IRasterThumbnailBrowser.ShowItemText
        {
            get
            {
                return base.ShowItemText;
            }
            set
            {
                base.ShowItemText = value;
            }
        }

        RasterImageListScrollStyle IRasterThumbnailBrowser.ScrollStyle
        {
            get
            {
                return (SytaRio.RasterImageListScrollStyle)base.ScrollStyle;
            }
            set
            {
                base.ScrollStyle = (Leadtools.WinForms.RasterImageListScrollStyle)value;
            }
        }

        bool IRasterThumbnailBrowser.AutoDisposeImages
        {
            get
            {
                return base.AutoDisposeImages;
            }
            set
            {
                base.AutoDisposeImages = value;
            }
        }

        /// <summary>
        /// The row and column counts are read-only passthroughs of layout values the base control
        /// computes. A COM caller cannot set them.
        /// </summary>
        int IRasterThumbnailBrowser.FullVisibleRows
        {
            get
            {
                return base.FullVisibleRows;
            }
        }
        int IRasterThumbnailBrowser.FullVisibleColumns
        {
            get
            {
                return base.FullVisibleColumns;
            }
        }
        int IRasterThumbnailBrowser.VisibleRows
        {
            get
            {
                return base.VisibleRows;
            }
        }
        int IRasterThumbnailBrowser.VisibleColumns
        {
            get
            {
                return base.VisibleColumns;
            }
        }
        int IRasterThumbnailBrowser.TotalRows
        {
            get
            {
                return base.TotalRows;
            }
        }
        int IRasterThumbnailBrowser.TotalColumns
        {
            get
            {
                return base.TotalColumns;
            }
        }

        /// <summary>
        /// Forwarded unchanged in both directions, so any range check on the index is left to the
        /// base control.
        /// </summary>
        int IRasterThumbnailBrowser.TopIndex
        {
            get
            {
                return base.TopIndex;
            }
            set
            {
                base.TopIndex = value;
            }
        }

        bool IRasterThumbnailBrowser.EnableKeyboard
        {
            get
            {
                return base.EnableKeyboard;
            }
            set
            {
                base.EnableKeyboard = value;
            }
        }

        /// <summary>
        /// The IComparer object crosses unchanged. Sort and the Sorting order both operate on
        /// whatever comparer the base holds.
        /// </summary>
        IComparer IRasterThumbnailBrowser.Sorter
        {
            get
            {
                return base.Sorter;
            }
            set
            {
                base.Sorter = value;
            }
        }

        /// <summary>
        /// Converted by numeric cast to System.Windows.Forms.SortOrder, so the RalteRex enum must
        /// keep the same values.
        /// </summary>
        RalteRex.SortOrder IRasterThumbnailBrowser.Sorting
        {
            get
            {
                return (RalteRex.SortOrder)base.Sorting;
            }
            set
            {
                base.Sorting = (System.Windows.Forms.SortOrder)value;
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate are forwarded as separate calls. Keeping them paired is the
        /// COM caller's job, and the effect of an unpaired call is the base control's.
        /// </summary>
        void IRasterThumbnailBrowser.BeginUpdate()
        {
            base.BeginUpdate();
        }

        void IRasterThumbnailBrowser.EndUpdate()
        {
            base.EndUpdate();
        }

        /// <summary>
        /// Uses no state of this control. It converts the rectangle in, calls the library's static
        /// RasterImageList helper with the image dimensions, and converts the result back to a
        /// RalteRex.Rectangle.
        /// </summary>
        RalteRex.Rectangle IRasterThumbnailBrowser.GetFixedAspectRatioImageRectangle(int imageWidth, int imageHeight, RalteRex.Rectangle imageRect)
        {
            return RalteRex.Rectangle.FromRectangle(Leadtools.WinForms.RasterImageList.GetFixedAspectRatioImageRectangle(imageWidth, imageHeight, imageRect.ToRectangle()));
        }

        RalteRex.Rectangle IRasterThumbnailBrowser.GetItemRectangle(RasterImageListItem item)
        {
            // A null item is forwarded as null rather than rejected, so the base decides what a
            // missing item yields.
            return RalteRex.Rectangle.FromRectangle(base.GetItemRectangle(item == null ? null :(Leadtools.WinForms.RasterImageListItem) item.TheObject));
        }

        /// <summary>
        /// Returns null when the base finds no item at the point, and otherwise a new wrapper
        /// around the hit item. Each hit therefore gives a distinct wrapper object even for the
        /// same item.
        /// </summary>
        RasterImageListItem IRasterThumbnailBrowser.HitTest(int x, int y)
        {
            var ret = base.HitTest(x, y);

            if (ret == null)
                return null;

            return new RasterImageListItem(ret);
        }

        void IRasterThumbnailBrowser.SelectAll(bool select)
        {
            base.SelectAll(select);
        }

        void IRasterThumbnailBrowser.EnsureVisible(int index)
        {
            base.EnsureVisible(index);
        }

        void IRasterThumbnailBrowser.ScrollItems(int amount)
        {
            base.ScrollItems(amount);
        }

        void IRasterThumbnailBrowser.Sort()
        {
            base.Sort();
        }

        /// <summary>
        /// Attaches the private forwarding handler for the chosen id to its base event. Every call
        /// adds another subscription, so enabling the same id twice makes that COM event fire twice
        /// for each base event. An id with no case matches nothing and does nothing.
        /// </summary>
        void IRasterThumbnailBrowser.EnableEvent(RasterThumbnailBrowserEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case RasterThumbnailBrowserEventsIDs.OnCodecsChanged:
                    base.CodecsChanged += new EventHandler(MyCodecsChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnErrorThumbnailChanged:
                    base.ErrorThumbnailChanged += new EventHandler(MyErrorThumbnailChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnLoadingThumbnailChanged:
                    base.LoadingThumbnailChanged += new EventHandler(MyLoadingThumbnailChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnThumbnailSizeFlagsChanged:
                    base.ThumbnailSizeFlagsChanged += new EventHandler(MyThumbnailSizeFlagsChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnAddFile:
                    // AddFile and LoadThumbnail carry library-specific argument types, so their
                    // handlers use EventHandler<T> instead of the plain EventHandler.
                    base.AddFile += new EventHandler<Leadtools.WinForms.RasterThumbnailBrowserAddFileEventArgs>(MyAddFileEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnLoadThumbnail:
                    base.LoadThumbnail += new EventHandler<Leadtools.WinForms.RasterThumbnailBrowserLoadThumbnailEventArgs>(MyLoadThumbnailEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnFinishedLoadingThumbnails:
                    base.FinishedLoadingThumbnails += new EventHandler(MyFinishedLoadingThumbnailsEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnBorderStyleChanged:
                    base.BorderStyleChanged += new EventHandler(MyBorderStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnDoubleBufferChanged:
                    base.DoubleBufferChanged += new EventHandler(MyDoubleBufferChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnPaintPropertiesChanged:
                    base.PaintPropertiesChanged += new EventHandler(MyPaintPropertiesChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnPaintBackground:
                    // PaintBackground carries PaintEventArgs, so it takes a PaintEventHandler.
                    base.PaintBackground += new PaintEventHandler(MyPaintBackgroundEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnDrawItem:
                    base.DrawItem += new EventHandler<Leadtools.WinForms.RasterImageListDrawItemEventArgs>(MyDrawItemEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSelectedIndexChanged:
                    base.SelectedIndexChanged += new EventHandler(MySelectedIndexChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSizeChanged:
                    base.ItemSizeChanged += new EventHandler(MyItemSizeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemImageSizeChanged:
                    base.ItemImageSizeChanged += new EventHandler(MyItemImageSizeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemImageBorderStyleChanged:
                    base.ItemImageBorderStyleChanged += new EventHandler(MyItemImageBorderStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemBorderStyleChanged:
                    base.ItemBorderStyleChanged += new EventHandler(MyItemBorderStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSpacingSizeChanged:
                    base.ItemSpacingSizeChanged += new EventHandler(MyItemSpacingSizeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemForeColorChanged:
                    base.ItemForeColorChanged += new EventHandler(MyItemForeColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSelectedForeColorChanged:
                    base.ItemSelectedForeColorChanged += new EventHandler(MyItemSelectedForeColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemBackColorChanged:
                    base.ItemBackColorChanged += new EventHandler(MyItemBackColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSelectedBackColorChanged:
                    base.ItemSelectedBackColorChanged += new EventHandler(MyItemSelectedBackColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSelectUserImageChanged:
                    base.SelectUserImageChanged += new EventHandler(MySelectUserImageChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSelectionModeChanged:
                    base.SelectionModeChanged += new EventHandler(MySelectionModeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnEnableRubberBandSelectionChanged:
                    base.EnableRubberBandSelectionChanged += new EventHandler(MyEnableRubberBandSelectionChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnAutoDeselectItemsChanged:
                    base.AutoDeselectItemsChanged += new EventHandler(MyAutoDeselectItemsChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnViewStyleChanged:
                    base.ViewStyleChanged += new EventHandler(MyViewStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnShowItemTextChanged:
                    base.ShowItemTextChanged += new EventHandler(MyShowItemTextChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnScrollStyleChanged:
                    base.ScrollStyleChanged += new EventHandler(MyScrollStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnAutoDisposeImagesChanged:
                    base.AutoDisposeImagesChanged += new EventHandler(MyAutoDisposeImagesChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnScroll:
                    base.Scroll += new EventHandler(MyScrollEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnEnableKeyboardChanged:
                    base.EnableKeyboardChanged += new EventHandler(MyEnableKeyboardChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSorterChanged:
                    base.SorterChanged += new EventHandler(MySorterChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSortingChanged:
                    base.SortingChanged += new EventHandler(MySortingChangedEventHandler);
                    break;
            }
        }

        /// <summary>
        /// Removes one subscription per call, which undoes one earlier EnableEvent for the same id.
        /// The freshly created delegate still matches the one EnableEvent added, because delegates
        /// compare equal by target and method.
        /// </summary>
        void IRasterThumbnailBrowser.DisableEvent(RasterThumbnailBrowserEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case RasterThumbnailBrowserEventsIDs.OnCodecsChanged:
                    base.CodecsChanged -= new EventHandler(MyCodecsChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnErrorThumbnailChanged:
                    base.ErrorThumbnailChanged -= new EventHandler(MyErrorThumbnailChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnLoadingThumbnailChanged:
                    base.LoadingThumbnailChanged -= new EventHandler(MyLoadingThumbnailChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnThumbnailSizeFlagsChanged:
                    base.ThumbnailSizeFlagsChanged -= new EventHandler(MyThumbnailSizeFlagsChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnAddFile:
                    base.AddFile -= new EventHandler<Leadtools.WinForms.RasterThumbnailBrowserAddFileEventArgs>(MyAddFileEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnLoadThumbnail:
                    base.LoadThumbnail -= new EventHandler<Leadtools.WinForms.RasterThumbnailBrowserLoadThumbnailEventArgs>(MyLoadThumbnailEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnFinishedLoadingThumbnails:
                    base.FinishedLoadingThumbnails -= new EventHandler(MyFinishedLoadingThumbnailsEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnBorderStyleChanged:
                    base.BorderStyleChanged -= new EventHandler(MyBorderStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnDoubleBufferChanged:
                    base.DoubleBufferChanged -= new EventHandler(MyDoubleBufferChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnPaintPropertiesChanged:
                    base.PaintPropertiesChanged -= new EventHandler(MyPaintPropertiesChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnPaintBackground:
                    base.PaintBackground -= new PaintEventHandler(MyPaintBackgroundEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnDrawItem:
                    base.DrawItem -= new EventHandler<Leadtools.WinForms.RasterImageListDrawItemEventArgs>(MyDrawItemEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSelectedIndexChanged:
                    base.SelectedIndexChanged -= new EventHandler(MySelectedIndexChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSizeChanged:
                    base.ItemSizeChanged -= new EventHandler(MyItemSizeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemImageSizeChanged:
                    base.ItemImageSizeChanged -= new EventHandler(MyItemImageSizeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemImageBorderStyleChanged:
                    base.ItemImageBorderStyleChanged -= new EventHandler(MyItemImageBorderStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemBorderStyleChanged:
                    base.ItemBorderStyleChanged -= new EventHandler(MyItemBorderStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSpacingSizeChanged:
                    base.ItemSpacingSizeChanged -= new EventHandler(MyItemSpacingSizeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemForeColorChanged:
                    base.ItemForeColorChanged -= new EventHandler(MyItemForeColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSelectedForeColorChanged:
                    base.ItemSelectedForeColorChanged -= new EventHandler(MyItemSelectedForeColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemBackColorChanged:
                    base.ItemBackColorChanged -= new EventHandler(MyItemBackColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnItemSelectedBackColorChanged:
                    base.ItemSelectedBackColorChanged -= new EventHandler(MyItemSelectedBackColorChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSelectUserImageChanged:
                    base.SelectUserImageChanged -= new EventHandler(MySelectUserImageChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSelectionModeChanged:
                    base.SelectionModeChanged -= new EventHandler(MySelectionModeChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnEnableRubberBandSelectionChanged:
                    base.EnableRubberBandSelectionChanged -= new EventHandler(MyEnableRubberBandSelectionChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnAutoDeselectItemsChanged:
                    base.AutoDeselectItemsChanged -= new EventHandler(MyAutoDeselectItemsChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnViewStyleChanged:
                    base.ViewStyleChanged -= new EventHandler(MyViewStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnShowItemTextChanged:
                    base.ShowItemTextChanged -= new EventHandler(MyShowItemTextChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnScrollStyleChanged:
                    base.ScrollStyleChanged -= new EventHandler(MyScrollStyleChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnAutoDisposeImagesChanged:
                    base.AutoDisposeImagesChanged -= new EventHandler(MyAutoDisposeImagesChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnScroll:
                    base.Scroll -= new EventHandler(MyScrollEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnEnableKeyboardChanged:
                    base.EnableKeyboardChanged -= new EventHandler(MyEnableKeyboardChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSorterChanged:
                    base.SorterChanged -= new EventHandler(MySorterChangedEventHandler);
                    break;
                case RasterThumbnailBrowserEventsIDs.OnSortingChanged:
                    base.SortingChanged -= new EventHandler(MySortingChangedEventHandler);
                    break;
            }
        }

        /// <summary>
        /// Backs onto the control's Font property; there is no separate item font here. The getter
        /// wraps a new RalteRex.Font on each read, and the setter converts with ToFont.
        /// </summary>
        RalteRex.Font IRasterThumbnailBrowser.ItemFont
        {
            get
            {
                return new RalteRex.Font(base.Font);
            }
            set
            {
                base.Font = value.ToFont();
            }
        }

        bool IRasterThumbnailBrowser.UseDpi
        {
            get
            {
                return base.UseDpi;
            }
            set
            {
                base.UseDpi = value;
            }
        }

        /// <summary>
        /// ClientSize and Location cross as RalteRex size and point types and are converted with
        /// FromSize/ToSize and FromPoint/ToPoint on every access.
        /// </summary>
        RalteRex.Size IRasterThumbnailBrowser.ClientSize
        {
            get
            {
                return RalteRex.Size.FromSize(base.ClientSize);
            }
            set
            {
                base.ClientSize = value.ToSize();
            }
        }

        RalteRex.Point IRasterThumbnailBrowser.Location
        {
            get
            {
                return RalteRex.Point.FromPoint(base.Location);
            }
            set
            {
                base.Location = value.ToPoint();
            }
        }

        /// <summary>
        /// Calls nest, so each SuspendLayout needs a matching ResumeLayout before layout runs
        /// again. The parameterless ResumeLayout also performs any layout left pending.
        /// </summary>
        void IRasterThumbnailBrowser.SuspendLayout()
        {
            base.SuspendLayout();
        }

        void IRasterThumbnailBrowser.ResumeLayout()
        {
            base.ResumeLayout();
        }

        /// <summary>
        /// The setter casts TheObject to System.Windows.Forms.Cursor, so the wrapper must hold one.
        /// The getter wraps the current cursor in a new RalteRex.Cursor.
        /// </summary>
        RalteRex.Cursor IRasterThumbnailBrowser.Cursor
        {
            get
            {
                return new RalteRex.Cursor(base.Cursor);
            }
            set
            {
                base.Cursor = (Cursor)value.TheObject;
            }
        }

        /// <summary>
        /// Reads through the static RasterColor.FromColor, unlike the item colours, which use the
        /// constructor. Writes convert with ToColor, as they do.
        /// </summary>
        RalteRex.RasterColor IRasterThumbnailBrowser.BackColor
        {
            get
            {
                return RalteRex.RasterColor.FromColor(base.BackColor);
            }
            set
            {
                base.BackColor = value.ToColor();
            }
        }


        /// <summary>
        /// Each forwarding handler drops sender and EventArgs and raises the matching public event
        /// only when a sink is attached. The null check avoids a NullReferenceException when no COM
        /// client has connected to that event.
        /// </summary>
        private void MyCodecsChangedEventHandler(object sender, EventArgs e)
        {
            if (OnCodecsChanged != null)
            {
                OnCodecsChanged();
            }
        }

        private void MyErrorThumbnailChangedEventHandler(object sender, EventArgs e)
        {
            if (OnErrorThumbnailChanged != null)
            {
                OnErrorThumbnailChanged();
            }
        }

        private void MyLoadingThumbnailChangedEventHandler(object sender, EventArgs e)
        {
            if (OnLoadingThumbnailChanged != null)
            {
                OnLoadingThumbnailChanged();
            }
        }

        private void MyThumbnailSizeFlagsChangedEventHandler(object sender, EventArgs e)
        {
            if (OnThumbnailSizeFlagsChanged != null)
            {
                OnThumbnailSizeFlagsChanged();
            }
        }

        /// <summary>
        /// Copies the base decision into a local, passes it by reference, and writes it back, so a
        /// COM sink can accept or reject the file. With no sink attached, e.Add keeps whatever the
        /// base set.
        /// </summary>
        private void MyAddFileEventHandler(object sender, Leadtools.WinForms.RasterThumbnailBrowserAddFileEventArgs e)
        {
            if (OnAddFile != null)
            {
                bool Add = e.Add;
                OnAddFile(e.FileName, ref Add);
                e.Add = Add;
            }
        }

        /// <summary>
        /// Passes the file name, Index and Total by value, for example index 3 of total 10, along
        /// with the image and cancel flag by reference.
        /// </summary>
        private void MyLoadThumbnailEventHandler(object sender, Leadtools.WinForms.RasterThumbnailBrowserLoadThumbnailEventArgs e)
        {
            if (OnLoadThumbnail != null)
            {
                // The base image is wrapped before the call. Whatever the sink leaves in Image is
                // unwrapped into e.Image afterwards, so a sink may substitute its own thumbnail;
                // Cancel is copied back the same way.
                RalteRex.RasterImage Image = new RalteRex.RasterImage(e.Image);
                bool Cancel = e.Cancel;
                OnLoadThumbnail(e.FileName, e.Index, e.Total, ref Image, ref Cancel);
                e.Image = (Leadtools.RasterImage)Image.TheObject;
                e.Cancel = Cancel;
            }
        }

        /// <summary>
        /// Forwarded with no arguments, so a sink learns only that the base raised the event, not
        /// how many items were loaded.
        /// </summary>
        private void MyFinishedLoadingThumbnailsEventHandler(object sender, EventArgs e)
        {
            if (OnFinishedLoadingThumbnails != null)
            {
                OnFinishedLoadingThumbnails();
            }
        }

        private void MyBorderStyleChangedEventHandler(object sender, EventArgs e)
        {
            if (OnBorderStyleChanged != null)
            {
                OnBorderStyleChanged();
            }
        }

        private void MyDoubleBufferChangedEventHandler(object sender, EventArgs e)
        {
            if (OnDoubleBufferChanged != null)
            {
                OnDoubleBufferChanged();
            }
        }

        private void MyPaintPropertiesChangedEventHandler(object sender, EventArgs e)
        {
            if (OnPaintPropertiesChanged != null)
            {
                OnPaintPropertiesChanged();
            }
        }

        /// <summary>
        /// Forwards the clip rectangle, converted to RalteRex.Rectangle, so a sink can limit its
        /// painting to the invalid area.
        /// </summary>
        private void MyPaintBackgroundEventHandler(object sender, PaintEventArgs e)
        {
            if (OnPaintBackground != null)
            {
                // GetHdc exposes the Graphics as a device-context handle a COM sink can draw on.
                // The Graphics cannot be used until ReleaseHdc is called, so the handle is
                // meaningful only for the duration of the callback.
                int hdc = e.Graphics.GetHdc().ToInt32();
                OnPaintBackground(RalteRex.Rectangle.FromRectangle(e.ClipRectangle), hdc);
                // Releases the handle taken above so the base control can keep drawing with the
                // same Graphics after the sink returns.
                e.Graphics.ReleaseHdc();
            }
        }

        /// <summary>
        /// Gets a device-context handle the same way as PaintBackground, and wraps the item being
        /// drawn in a new RasterImageListItem for each call.
        /// </summary>
        private void MyDrawItemEventHandler(object sender, Leadtools.WinForms.RasterImageListDrawItemEventArgs e)
        {
            if (OnDrawItem != null)
            {
                int hdc = e.Graphics.GetHdc().ToInt32();
                OnDrawItem(hdc, new RasterImageListItem(e.Item));
                e.Graphics.ReleaseHdc();
            }
        }

        /// <summary>
        /// Raised for every base selection change. The sink receives no indices and must read
        /// SelectedItems to see the new selection.
        /// </summary>
        private void MySelectedIndexChangedEventHandler(object sender, EventArgs e)
        {
            if (OnSelectedIndexChanged != null)
            {
                OnSelectedIndexChanged();
            }
        }

        private void MyItemSizeChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemSizeChanged != null)
            {
                OnItemSizeChanged();
            }
        }

        private void MyItemImageSizeChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemImageSizeChanged != null)
            {
                OnItemImageSizeChanged();
            }
        }

        private void MyItemImageBorderStyleChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemImageBorderStyleChanged != null)
            {
                OnItemImageBorderStyleChanged();
            }
        }

        private void MyItemBorderStyleChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemBorderStyleChanged != null)
            {
                OnItemBorderStyleChanged();
            }
        }

        private void MyItemSpacingSizeChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemSpacingSizeChanged != null)
            {
                OnItemSpacingSizeChanged();
            }
        }

        private void MyItemForeColorChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemForeColorChanged != null)
            {
                OnItemForeColorChanged();
            }
        }

        private void MyItemSelectedForeColorChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemSelectedForeColorChanged != null)
            {
                OnItemSelectedForeColorChanged();
            }
        }

        private void MyItemBackColorChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemBackColorChanged != null)
            {
                OnItemBackColorChanged();
            }
        }

        private void MyItemSelectedBackColorChangedEventHandler(object sender, EventArgs e)
        {
            if (OnItemSelectedBackColorChanged != null)
            {
                OnItemSelectedBackColorChanged();
            }
        }

        private void MySelectUserImageChangedEventHandler(object sender, EventArgs e)
        {
            if (OnSelectUserImageChanged != null)
            {
                OnSelectUserImageChanged();
            }
        }

        private void MySelectionModeChangedEventHandler(object sender, EventArgs e)
        {
            if (OnSelectionModeChanged != null)
            {
                OnSelectionModeChanged();
            }
        }

        private void MyEnableRubberBandSelectionChangedEventHandler(object sender, EventArgs e)
        {
            if (OnEnableRubberBandSelectionChanged != null)
            {
                OnEnableRubberBandSelectionChanged();
            }
        }

        private void MyAutoDeselectItemsChangedEventHandler(object sender, EventArgs e)
        {
            if (OnAutoDeselectItemsChanged != null)
            {
                OnAutoDeselectItemsChanged();
            }
        }

        private void MyViewStyleChangedEventHandler(object sender, EventArgs e)
        {
            if (OnViewStyleChanged != null)
            {
                OnViewStyleChanged();
            }
        }

        private void MyShowItemTextChangedEventHandler(object sender, EventArgs e)
        {
            if (OnShowItemTextChanged != null)
            {
                OnShowItemTextChanged();
            }
        }

        private void MyScrollStyleChangedEventHandler(object sender, EventArgs e)
        {
            if (OnScrollStyleChanged != null)
            {
                OnScrollStyleChanged();
            }
        }

        private void MyAutoDisposeImagesChangedEventHandler(object sender, EventArgs e)
        {
            if (OnAutoDisposeImagesChanged != null)
            {
                OnAutoDisposeImagesChanged();
            }
        }

        /// <summary>
        /// Forwards the base Scroll event without position data; a sink can read TopIndex or the
        /// visible row counts afterwards.
        /// </summary>
        private void MyScrollEventHandler(object sender, EventArgs e)
        {
            if (OnScroll != null)
            {
                OnScroll();
            }
        }

        private void MyEnableKeyboardChangedEventHandler(object sender, EventArgs e)
        {
            if (OnEnableKeyboardChanged != null)
            {
                OnEnableKeyboardChanged();
            }
        }

        private void MySorterChangedEventHandler(object sender, EventArgs e)
        {
            if (OnSorterChanged != null)
            {
                OnSorterChanged();
            }
        }

        private void MySortingChangedEventHandler(object sender, EventArgs e)
        {
            if (OnSortingChanged != null)
            {
                OnSortingChanged();
            }
        }
        #endregion

        /// <summary>
        /// Each public event is raised by exactly one private handler and has a case in both
        /// EnableEvent and DisableEvent. A COM host connects to them through the event source
        /// interface named on the class, and each stays silent until its id is enabled.
        /// </summary>
        public event CodecsChangedDelegate OnCodecsChanged;
        public event ErrorThumbnailChangedDelegate OnErrorThumbnailChanged;
        public event LoadingThumbnailChangedDelegate OnLoadingThumbnailChanged;
        public event ThumbnailSizeFlagsChangedDelegate OnThumbnailSizeFlagsChanged;
        public event AddFileDelegate OnAddFile;
        public event LoadThumbnailDelegate OnLoadThumbnail;
        public event FinishedLoadingThumbnailsDelegate OnFinishedLoadingThumbnails;
        public event BorderStyleChangedDelegate OnBorderStyleChanged;
        public event DoubleBufferChangedDelegate OnDoubleBufferChanged;
        public event ImageListPaintPropertiesChangedDelegate OnPaintPropertiesChanged;
        public event PaintBackgroundDelegate OnPaintBackground;
        public event DrawItemDelegate OnDrawItem;
        public event SelectedIndexChangedDelegate OnSelectedIndexChanged;
        public event ItemSizeChangedDelegate OnItemSizeChanged;
        public event ItemImageSizeChangedDelegate OnItemImageSizeChanged;
        public event ItemImageBorderStyleChangedDelegate OnItemImageBorderStyleChanged;
        public event ItemBorderStyleChangedDelegate OnItemBorderStyleChanged;
        public event ItemSpacingSizeChangedDelegate OnItemSpacingSizeChanged;
        public event ItemForeColorChangedDelegate OnItemForeColorChanged;
        public event ItemSelectedForeColorChangedDelegate OnItemSelectedForeColorChanged;
        public event ItemBackColorChangedDelegate OnItemBackColorChanged;
        public event ItemSelectedBackColorChangedDelegate OnItemSelectedBackColorChanged;
        public event SelectUserImageChangedDelegate OnSelectUserImageChanged;
        public event SelectionModeChangedDelegate OnSelectionModeChanged;
        public event EnableRubberBandSelectionChangedDelegate OnEnableRubberBandSelectionChanged;
        public event AutoDeselectItemsChangedDelegate OnAutoDeselectItemsChanged;
        public event ViewStyleChangedDelegate OnViewStyleChanged;
        public event ShowItemTextChangedDelegate OnShowItemTextChanged;
        public event ScrollStyleChangedDelegate OnScrollStyleChanged;
        public event AutoDisposeImagesChangedDelegate OnAutoDisposeImagesChanged;
        public event ScrollDelegate OnScroll;
        public event EnableKeyboardChangedDelegate OnEnableKeyboardChanged;
        public event SorterChangedDelegate OnSorterChanged;
        public event SortingChangedDelegate OnSortingChanged;

    }
}
