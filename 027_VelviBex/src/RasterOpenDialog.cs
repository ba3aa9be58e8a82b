/*
 * Exposes the library's raster open-file dialog to COM clients through IRasterOpenDialog,
 * forwarding nearly every property straight to the wrapped dialog in theObject. A COM client
 * creates the wrapper and calls Ctor with a codecs wrapper to build the inner dialog. It then sets
 * options and filters, calls ShowDialog with a native owner handle, and reads OpenedFileData
 * afterwards. Load-progress and help notifications reach COM sinks only after EnableEvent
 * subscribes the private handlers, which translate library event arguments into the COM event
 * signatures.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelviBex
{
    /// <summary>
    /// ComSourceInterfaces publishes IRasterOpenDialogEvents as the outgoing COM event interface,
    /// which is how the two public events below reach COM sinks.
    /// </summary>
    [
    ComVisibleAttribute(true),
    ProgIdAttribute("VALNODEXWinFrmsCmnDlgsFl.RasOpenDlg"),
    ComSourceInterfaces(typeof(IRasterOpenDialogEvents)),
    GuidAttribute("016512B6-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterOpenDialog : RalteRex.ObjectSafety, IRasterOpenDialog
    {
        Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog theObject;

        /// <summary>
        /// Raised from MyRasterOpenDialogLoadProgressEventHandler, so it fires only while the
        /// OnLoadProgress id is enabled.
        /// </summary>
        public event RasterOpenDialogLoadProgressDelegate OnLoadProgress;
        public event RasterOpenDialogHelpDelegate OnHelp;

        /// <summary>
        /// Leaves theObject null. Every interface member except GetDialogString and SetDialogString
        /// throws NullReferenceException until Ctor runs.
        /// </summary>
        public RasterOpenDialog()
        {
        }

        internal RasterOpenDialog(object theObject)
        {
            this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog)theObject;
        }

        public virtual object TheObject
        {
            get { return this.theObject; }
            // Casts the value, so a non-dialog object throws InvalidCastException.
            internal set { this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog)value; }
        }

        /// <summary>
        /// A null codecs is passed through as null; otherwise the library codecs are taken from the
        /// wrapper's TheObject. Calling Ctor again replaces the inner dialog, and handlers enabled
        /// on the old one stay attached to it.
        /// </summary>
        void IRasterOpenDialog.Ctor(PelbeTix.RasterCodecs codecs)
        {
            this.theObject = new Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog(codecs == null ? null : (Leadtools.Codecs.RasterCodecs)codecs.TheObject);
        }

        VelviBex.IRasterDialogFileDataIndexProperty IRasterOpenDialog.OpenedFileData
        {
            // Returns a new index-property view over the opened file list on each read, or null
            // when the list is null.
            get { return this.theObject.OpenedFileData == null ? null : new RasterDialogFileDataIndexProperty(this.theObject.OpenedFileData); }
        }

        /// <summary>
        /// This property and the boolean and string properties below pass values through unchanged
        /// to the wrapped dialog.
        /// </summary>
        bool IRasterOpenDialog.LoadOptions 
        { 
            get { return this.theObject.LoadOptions; }
            set { this.theObject.LoadOptions = value; } 
        }

        bool IRasterOpenDialog.LoadCompressed 
        { 
            get { return this.theObject.LoadCompressed; }
            set { this.theObject.LoadCompressed = value; } 
        }

        bool IRasterOpenDialog.LoadRotated 
        { 
            get { return this.theObject.LoadRotated; }
            set { this.theObject.LoadRotated = value; } 
        }

        bool IRasterOpenDialog.GenerateThumbnail 
        { 
            get { return this.theObject.GenerateThumbnail; }
            set { this.theObject.GenerateThumbnail = value; } 
        }

        bool IRasterOpenDialog.LoadFileImage 
        { 
            get { return this.theObject.LoadFileImage; }
            set { this.theObject.LoadFileImage = value; } 
        }

        bool IRasterOpenDialog.UseFileStamptoPreview 
        { 
            get { return this.theObject.UseFileStamptoPreview; }
            set { this.theObject.UseFileStamptoPreview = value; } 
        }

        bool IRasterOpenDialog.ShowTotalPages 
        { 
            get { return this.theObject.ShowTotalPages; }
            set { this.theObject.ShowTotalPages = value; } 
        }

        bool IRasterOpenDialog.ShowPdfOptions 
        { 
            get { return this.theObject.ShowPdfOptions; }
            set { this.theObject.ShowPdfOptions = value; } 
        }

        bool IRasterOpenDialog.ShowRasterOptions 
        { 
            get { return this.theObject.ShowRasterOptions; }
            set { this.theObject.ShowRasterOptions = value; } 
        }

        bool IRasterOpenDialog.ShowGeneralOptions 
        { 
            get { return this.theObject.ShowGeneralOptions; }
            set { this.theObject.ShowGeneralOptions = value; } 
        }

        bool IRasterOpenDialog.ShowLoadOptions 
        { 
            get { return this.theObject.ShowLoadOptions; }
            set { this.theObject.ShowLoadOptions = value; } 
        }

        bool IRasterOpenDialog.ShowDeletePage 
        { 
            get { return this.theObject.ShowDeletePage; }
            set { this.theObject.ShowDeletePage = value; } 
        }

        bool IRasterOpenDialog.ShowFileInformation 
        { 
            get { return this.theObject.ShowFileInformation; }
            set { this.theObject.ShowFileInformation = value; } 
        }

        bool IRasterOpenDialog.ShowLoadCompressed 
        { 
            get { return this.theObject.ShowLoadCompressed; }
            set { this.theObject.ShowLoadCompressed = value; } 
        }

        bool IRasterOpenDialog.ShowLoadRotated 
        { 
            get { return this.theObject.ShowLoadRotated; }
            set { this.theObject.ShowLoadRotated = value; } 
        }

        bool IRasterOpenDialog.ShowMultipage 
        { 
            get { return this.theObject.ShowMultipage; }
            set { this.theObject.ShowMultipage = value; } 
        }

        bool IRasterOpenDialog.ShowPreview 
        { 
            get { return this.theObject.ShowPreview; }
            set { this.theObject.ShowPreview = value; } 
        }

        bool IRasterOpenDialog.ShowProgressive 
        { 
            get { return this.theObject.ShowProgressive; }
            set { this.theObject.ShowProgressive = value; } 
        }

        bool IRasterOpenDialog.PreviewWindowVisible 
        { 
            get { return this.theObject.PreviewWindowVisible; }
            set { this.theObject.PreviewWindowVisible = value; } 
        }

        string IRasterOpenDialog.FileName 
        { 
            get { return this.theObject.FileName; }
            set { this.theObject.FileName = value; } 
        }

        string IRasterOpenDialog.Title
        {
            get { return this.theObject.Title; }
            set { this.theObject.Title = value; }
        }

        bool IRasterOpenDialog.EnableSizing 
        { 
            get { return this.theObject.EnableSizing; }
            set { this.theObject.EnableSizing = value; } 
        }

        bool IRasterOpenDialog.ShowHelp 
        { 
            get { return this.theObject.ShowHelp; }
            set { this.theObject.ShowHelp = value; } 
        }

        bool IRasterOpenDialog.Multiselect 
        { 
            get { return this.theObject.Multiselect; }
            set { this.theObject.Multiselect = value; } 
        }

        string IRasterOpenDialog.InitialDirectory 
        { 
            get { return this.theObject.InitialDirectory; }
            set { this.theObject.InitialDirectory = value; } 
        }

        System.Int32 IRasterOpenDialog.FilterIndex 
        { 
            get { return this.theObject.FilterIndex; }
            set { this.theObject.FilterIndex = value; } 
        }

        VelviBex.IRasterOpenDialogLoadFormatIndexProperty IRasterOpenDialog.Filter
        {
            // Returns null when no filter array is set; otherwise it returns a new view over the
            // array the getter yields.
            get { return this.theObject.Filter == null ? null : new RasterOpenDialogLoadFormatIndexProperty(this.theObject.Filter); }
        }

        /// <summary>
        /// Reading gives 0 when no filter array is set. Writing replaces the filters with a new
        /// array of that many null entries. For example, writing 3 discards the existing filters
        /// and leaves three empty slots to fill through Filter or CopyFrom. A negative value throws
        /// OverflowException.
        /// </summary>
        System.Int32 IRasterOpenDialog.FiltersCount
        {
            get { return this.theObject.Filter != null ? this.theObject.Filter.Length : 0; }
            set {  this.theObject.Filter = new Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat[value]; }
        }

        bool IRasterOpenDialog.DereferenceLinks 
        { 
            get { return this.theObject.DereferenceLinks; }
            set { this.theObject.DereferenceLinks = value; } 
        }

        string IRasterOpenDialog.DefaultExt 
        { 
            get { return this.theObject.DefaultExt; }
            set { this.theObject.DefaultExt = value; } 
        }

        bool IRasterOpenDialog.CheckPathExists 
        { 
            get { return this.theObject.CheckPathExists; }
            set { this.theObject.CheckPathExists = value; } 
        }

        bool IRasterOpenDialog.CheckFileExists 
        { 
            get { return this.theObject.CheckFileExists; }
            set { this.theObject.CheckFileExists = value; } 
        }

        /// <summary>
        /// Calls the library's static GetDialogString, so it works before Ctor and does not depend
        /// on this dialog's instance. The local variable shadows the field. A null result gives
        /// null.
        /// </summary>
        VelviBex.RasterDialogStrings IRasterOpenDialog.GetDialogString(VelviBex.RasterDialogStringsId id)
        {
            Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings theObject = Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog.GetDialogString((Leadtools.WinForms.CommonDialogs.File.RasterDialogStringsId)id);

            return theObject == null ? null : new RasterDialogStrings(theObject);
        }

        VelviBex.RasterDialogStrings IRasterOpenDialog.SetDialogString(VelviBex.RasterDialogStrings newDialogString)
        {
            // A null argument is passed to the library as null; otherwise its library strings
            // object is unwrapped from TheObject.
            Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings theObject = Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog.SetDialogString(newDialogString == null ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings)newDialogString.TheObject);
            return theObject == null ? null : new VelviBex.RasterDialogStrings(theObject);
        }

        System.Windows.Forms.DialogResult IRasterOpenDialog.ShowDialog(System.Int32 owner)
        {
            // The integer owner is treated as a native window handle and wrapped so the library
            // dialog can use it as its parent window.
            IntPtr windowHandle = new IntPtr(owner);
            MyWin32Window parent = new MyWin32Window(windowHandle);
            return this.theObject.ShowDialog(parent);
        }

        void IRasterOpenDialog.Dispose()
        {
            // Disposes the inner dialog without clearing theObject or detaching handlers.
            this.theObject.Dispose();
        }

        void IRasterOpenDialog.EnableEvent(VelviBex.RasterOpenDialogEventsIDs EventNameStringId)
        {
            // Each call adds another subscription, so enabling the same id twice raises the COM
            // event twice per library event. Ids other than the two listed do nothing.
            switch (EventNameStringId)
            {
                case RasterOpenDialogEventsIDs.OnLoadProgress:
                    this.theObject.LoadProgress += new EventHandler<Leadtools.WinForms.CommonDialogs.File.RasterDialogLoadProgressEventArgs>(this.MyRasterOpenDialogLoadProgressEventHandler);
                    break;

                case RasterOpenDialogEventsIDs.OnHelp:
                    this.theObject.Help += new EventHandler<Leadtools.WinForms.CommonDialogs.File.RasterDialogHelpEventArgs>(MyRasterOpenDialogHelpEventHandler);
                    break;
            }
        }

        void IRasterOpenDialog.DisableEvent(VelviBex.RasterOpenDialogEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case RasterOpenDialogEventsIDs.OnLoadProgress:
                    // Removal works with a freshly built delegate because delegates compare equal
                    // when their target and method match. One call removes one subscription.
                    this.theObject.LoadProgress -= new EventHandler<Leadtools.WinForms.CommonDialogs.File.RasterDialogLoadProgressEventArgs>(this.MyRasterOpenDialogLoadProgressEventHandler);
                    break;

                case RasterOpenDialogEventsIDs.OnHelp:
                    this.theObject.Help -= new EventHandler<Leadtools.WinForms.CommonDialogs.File.RasterDialogHelpEventArgs>(MyRasterOpenDialogHelpEventHandler);
                    break;
            }
        }

        System.Int32 IRasterOpenDialog.OpenedFileDataCount
        {
            // Reads Count with no null check, so a null list throws NullReferenceException instead
            // of returning 0.
            get { return this.theObject.OpenedFileData.Count; }
        }

        System.Int32 IRasterOpenDialog.OpenedFileLoadFormatCount
        {
            // Reads Length with no null check, unlike FiltersCount. The setter behaves the same as
            // FiltersCount's.
            get { return this.theObject.Filter.Length; }
            set { this.theObject.Filter = new Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat[value]; }
        }

        private void MyRasterOpenDialogLoadProgressEventHandler(object sender, Leadtools.WinForms.CommonDialogs.File.RasterDialogLoadProgressEventArgs e)
        {
            if (this.OnLoadProgress != null)
            {
                // Cancel is copied into a local so it can go by ref to the COM sink, then written
                // back, which lets the sink cancel the load.
                bool cancel = e.Cancel;
                // Each progress event builds a new file data wrapper around the entry being
                // loaded; the two percentages pass through unchanged.
                this.OnLoadProgress(ref cancel, new RasterDialogFileData(e.LoadRasterFileData), e.FilePercent, e.TotalPercent);
                e.Cancel = cancel;
            }
        }

        private void MyRasterOpenDialogHelpEventHandler(object sender, Leadtools.WinForms.CommonDialogs.File.RasterDialogHelpEventArgs e)
        {
            // Nothing is raised when no sink is attached, even though the library event stays
            // subscribed.
            if (this.OnHelp != null)
            {
                // The library dialog identifier is converted to the COM enum by numeric value.
                this.OnHelp((VelviBex.RasterDialogHelpName)e.Dialog);
            }
        }

        /// <summary>
        /// Passes through to the wrapped dialog like the other Show options above.
        /// </summary>
        bool IRasterOpenDialog.ShowXpsOptions 
        { 
            get { return this.theObject.ShowXpsOptions; }
            set { this.theObject.ShowXpsOptions = value; } 
        }
    }
}
