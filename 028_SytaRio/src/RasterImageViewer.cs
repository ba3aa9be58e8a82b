/*
 * Exposes the toolkit's WinForms image viewer to COM hosts by deriving from it and implementing
 * IRasterImageViewer explicitly, so each interface member reaches the base class through an
 * explicit interface call. Toolkit objects leave wrapped in the RalteRex or PelbeTix types and
 * come back unwrapped through their TheObject property, while enums are cast across by numeric
 * value. The constructor routes base-class change events through Fire, which checks the set of IDs
 * the host enabled. Data binding uses one shared byte buffer: reading BindingData refreshes it
 * from the current image, and setting BindingDataCount either allocates it for the host to fill or
 * loads an image from it.
 */
namespace SytaRio
{
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

   /// <summary>
   /// The viewer control (ActiveX) over the toolkit's WinForms viewer. Every IRasterImageViewer member forwards to the
   /// toolkit viewer this class derives from, wrapping and unwrapping the RalteRex/PelbeTix COM types. The events of
   /// IRasterImageViewerEvents reach the host only after EnableEvent, as with the other controls of this library.
   /// Device contexts cannot cross COM as 32-bit ints on 64-bit, so the paint events are not raised there (GetDC answers 0).
   /// </summary>
   [Guid("016512D6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComSourceInterfaces(typeof(IRasterImageViewerEvents))]
   [ProgId("VALNODEXWinFrms.RasImgViewer")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class RasterImageViewer : Leadtools.WinForms.RasterImageViewer, IRasterImageViewer, RalteRex.IObjectSafety
   {
      /// <summary>
      /// IObjectSafety option bits; SetInterfaceSafetyOptions compares requests against these two.
      /// </summary>
      const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
      const int INTERFACESAFE_FOR_UNTRUSTED_DATA   = 0x00000002;
      const int S_OK                               = 0;
      /// <summary>
      /// unchecked is required because 0x80004005 is larger than int.MaxValue, so the HRESULT bit
      /// pattern has to be reinterpreted as a negative int.
      /// </summary>
      const int E_FAIL                             = unchecked((int)0x80004005);

      /// <summary>
      /// IDs the host switched on with EnableEvent; it starts empty, so no COM event reaches the
      /// host until it opts in. Being a set, enabling twice or disabling an ID never enabled has no
      /// effect.
      /// </summary>
      private readonly HashSet<RasterImageViewerEventsIDs> _enabled = new HashSet<RasterImageViewerEventsIDs>();
      /// <summary>
      /// Stays null until the host assigns BindingRasterCodecs; while null, BindingData never saves
      /// and BindingDataCount only reallocates, never loads.
      /// </summary>
      private PelbeTix.RasterCodecs _bindingCodecs;
      /// <summary>
      /// Starts as an empty array rather than null, so BindingDataCount reads 0 and BindingData can
      /// wrap a valid array before any save.
      /// </summary>
      private byte[] _bindingData = new byte[0];
      /// <summary>
      /// Empty until a drop carries a file list; a later drop without files keeps the previous
      /// names.
      /// </summary>
      private string[] _draggedFiles = new string[0];

      /// <summary>
      /// Each handler reads the public event field when the base event is raised, not when it is
      /// subscribed, so host handlers attached later are still called.
      /// </summary>
      public RasterImageViewer()
      {
         // The twelve base events map one to one onto COM events; OnWriteBindingData and
         // OnReadBindingData have no base event and are fired from the binding members instead.
         base.SizeModeChanged += delegate { Fire(RasterImageViewerEventsIDs.OnSizeModeChanged, OnSizeModeChanged); };
         base.ImageChanged += delegate { Fire(RasterImageViewerEventsIDs.OnImageChanged, OnImageChanged); };
         base.ScaleFactorChanged += delegate { Fire(RasterImageViewerEventsIDs.OnScaleFactorChanged, OnScaleFactorChanged); };
         base.PaintPropertiesChanged += delegate { Fire(RasterImageViewerEventsIDs.OnPaintPropertiesChanged, OnPaintPropertiesChanged); };
         base.TransformChanged += delegate { Fire(RasterImageViewerEventsIDs.OnTransformChanged, OnTransformChanged); };
         base.ScrollPositionChanged += delegate { Fire(RasterImageViewerEventsIDs.OnScrollPositionChanged, OnScrollPositionChanged); };
         base.SourceRectangleChanged += delegate { Fire(RasterImageViewerEventsIDs.OnSourceRectangleChanged, OnSourceRectangleChanged); };
         base.HorizontalAlignModeChanged += delegate { Fire(RasterImageViewerEventsIDs.OnHorizontalAlignModeChanged, OnHorizontalAlignModeChanged); };
         base.VerticalAlignModeChanged += delegate { Fire(RasterImageViewerEventsIDs.OnVerticalAlignModeChanged, OnVerticalAlignModeChanged); };
         base.BorderStyleChanged += delegate { Fire(RasterImageViewerEventsIDs.OnBorderStyleChanged, OnBorderStyleChanged); };
         base.DoubleBufferChanged += delegate { Fire(RasterImageViewerEventsIDs.OnDoubleBufferChanged, OnDoubleBufferChanged); };
         base.FloaterImageChanged += delegate { Fire(RasterImageViewerEventsIDs.OnFloaterImageChanged, OnFloaterImageChanged); };
      }

      public event RasterImageViewerSizeModeChangedDelegate OnSizeModeChanged;
      public event ImageChangedDelegate OnImageChanged;
      public event RasterImageViewerScaleFactorChangedDelegate OnScaleFactorChanged;
      public event RasterImageViewerPaintPropertiesChangedDelegate OnPaintPropertiesChanged;
      public event TransformChangedDelegate OnTransformChanged;
      public event ScrollPositionChangedDelegate OnScrollPositionChanged;
      public event SourceRectangleChangedDelegate OnSourceRectangleChanged;
      public event RasterImageViewerHorizontalAlignModeChangedDelegate OnHorizontalAlignModeChanged;
      public event RasterImageViewerVerticalAlignModeChangedDelegate OnVerticalAlignModeChanged;
      public event BorderStyleChangedDelegate OnBorderStyleChanged;
      public event DoubleBufferChangedDelegate OnDoubleBufferChanged;
      public event FloaterImageChangedDelegate OnFloaterImageChanged;
      public event WriteBindingDataDelegate OnWriteBindingData;
      public event ReadBindingDataDelegate OnReadBindingData;

      /// <summary>
      /// Raises only when a handler is attached and the host enabled that ID. DynamicInvoke passes
      /// no arguments, so it fits only delegate types with no parameters, and an exception from a
      /// handler arrives wrapped in TargetInvocationException.
      /// </summary>
      private void Fire(RasterImageViewerEventsIDs id, Delegate handler)
      {
         if (handler != null && _enabled.Contains(id))
            handler.DynamicInvoke();
      }

      /// <summary>
      /// Returns the control itself, so code that unwraps through TheObject gets this viewer.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return this;
         }
      }

      #region IObjectSafety Members
      /// <summary>
      /// Reports no supported and no enabled options, yet returns S_OK.
      /// </summary>
      int RalteRex.IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
      {
         pdwSupportedOptions = 0;
         pdwEnabledOptions = 0;
         return S_OK;
      }

      /// <summary>
      /// Fails when any bit is both in the mask and enabled among the two flags. Example: mask 3,
      /// enabled 1 gives 3 &amp; 1 &amp; 3 = 1, so E_FAIL; mask 1, enabled 0 gives 0, so S_OK.
      /// </summary>
      int RalteRex.IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
      {
         return ((dwOptionSetMask & dwEnabledOptions & (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA)) != 0) ? E_FAIL : S_OK;
      }
      #endregion

      #region IRasterImageViewer Members
      /// <summary>
      /// The casts map enums by value, so they hold only while the RalteRex and toolkit enum values
      /// match member for member.
      /// </summary>
      RalteRex.RasterPaintSizeMode IRasterImageViewer.SizeMode { get { return (RalteRex.RasterPaintSizeMode)base.SizeMode; } set { base.SizeMode = (Leadtools.WinForms.RasterPaintSizeMode)value; } }
      bool IRasterImageViewer.AutoResetScrollPosition { get { return base.AutoResetScrollPosition; } set { base.AutoResetScrollPosition = value; } }
      bool IRasterImageViewer.AutoResetScaleFactor { get { return base.AutoResetScaleFactor; } set { base.AutoResetScaleFactor = value; } }
      /// <summary>
      /// The setter unwraps through TheObject and lets null through to the base.
      /// </summary>
      RalteRex.RasterPaintProperties IRasterImageViewer.PaintProperties
      {
         get { return new RalteRex.RasterPaintProperties(base.PaintProperties); }
         set { base.PaintProperties = (value == null) ? null : (Leadtools.RasterPaintProperties)value.TheObject; }
      }
      /// <summary>
      /// Each read builds a new wrapper around the same toolkit image, so two reads give different
      /// wrapper objects; a missing image reads as null.
      /// </summary>
      RalteRex.RasterImage IRasterImageViewer.Image
      {
         get { return (base.Image == null) ? null : new RalteRex.RasterImage(base.Image); }
         set { base.Image = (value == null) ? null : (Leadtools.RasterImage)value.TheObject; }
      }
      double IRasterImageViewer.ScaleFactor { get { return base.ScaleFactor; } set { base.ScaleFactor = value; } }
      RalteRex.Rectangle IRasterImageViewer.SourceRectangle { get { return RalteRex.Rectangle.FromRectangle(base.SourceRectangle); } set { base.SourceRectangle = value.ToRectangle(); } }
      double IRasterImageViewer.CurrentXScaleFactor { get { return base.CurrentXScaleFactor; } }
      double IRasterImageViewer.CurrentYScaleFactor { get { return base.CurrentYScaleFactor; } }
      RalteRex.SizeF IRasterImageViewer.ImageSize { get { return RalteRex.SizeF.FromSizeF(base.ImageSize); } }
      float IRasterImageViewer.ImageDpiX { get { return base.ImageDpiX; } }
      float IRasterImageViewer.ImageDpiY { get { return base.ImageDpiY; } }
      bool IRasterImageViewer.IsImageAvailable { get { return base.IsImageAvailable; } }
      RalteRex.RasterColor IRasterImageViewer.FrameShadowColor { get { return new RalteRex.RasterColor(base.FrameShadowColor); } set { base.FrameShadowColor = value.ToColor(); } }
      RalteRex.RasterColor IRasterImageViewer.FrameColor { get { return new RalteRex.RasterColor(base.FrameColor); } set { base.FrameColor = value.ToColor(); } }
      RalteRex.Matrix IRasterImageViewer.Transform { get { return new RalteRex.Matrix(base.Transform); } }
      bool IRasterImageViewer.VScroll { get { return base.VScroll; } }
      bool IRasterImageViewer.HScroll { get { return base.HScroll; } }
      RalteRex.Point IRasterImageViewer.ScrollPosition { get { return RalteRex.Point.FromPoint(base.ScrollPosition); } set { base.ScrollPosition = value.ToPoint(); } }
      RalteRex.Size IRasterImageViewer.AutoScrollSmallChange { get { return RalteRex.Size.FromSize(base.AutoScrollSmallChange); } }
      RalteRex.Size IRasterImageViewer.AutoScrollLargeChange { get { return RalteRex.Size.FromSize(base.AutoScrollLargeChange); } }
      RalteRex.Size IRasterImageViewer.AutoScrollMinSize { get { return RalteRex.Size.FromSize(base.AutoScrollMinSize); } }
      int IRasterImageViewer.SmallScrollChangeRatio { get { return base.SmallScrollChangeRatio; } set { base.SmallScrollChangeRatio = value; } }
      BorderStyle IRasterImageViewer.BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
      bool IRasterImageViewer.DoubleBuffer { get { return base.DoubleBuffer; } set { base.DoubleBuffer = value; } }
      ViewerBorderPadding IRasterImageViewer.BorderPadding { get { return new ViewerBorderPadding(base.BorderPadding); } }
      bool IRasterImageViewer.FramesIsPartOfImage { get { return base.FramesIsPartOfImage; } set { base.FramesIsPartOfImage = value; } }
      RalteRex.SizeF IRasterImageViewer.FrameSize { get { return RalteRex.SizeF.FromSizeF(base.FrameSize); } set { base.FrameSize = value.ToSizeF(); } }
      RalteRex.SizeF IRasterImageViewer.FrameShadowSize { get { return RalteRex.SizeF.FromSizeF(base.FrameShadowSize); } set { base.FrameShadowSize = value.ToSizeF(); } }
      bool IRasterImageViewer.AutoDisposeImages { get { return base.AutoDisposeImages; } set { base.AutoDisposeImages = value; } }
      RalteRex.RasterImage IRasterImageViewer.FloaterImage
      {
         get { return (base.FloaterImage == null) ? null : new RalteRex.RasterImage(base.FloaterImage); }
         set { base.FloaterImage = (value == null) ? null : (Leadtools.RasterImage)value.TheObject; }
      }
      bool IRasterImageViewer.FloaterVisible { get { return base.FloaterVisible; } set { base.FloaterVisible = value; } }
      RalteRex.RectangleF IRasterImageViewer.LogicalViewRectangle { get { return RalteRex.RectangleF.FromRectangleF(base.LogicalViewRectangle); } }
      RalteRex.Rectangle IRasterImageViewer.PhysicalViewRectangle { get { return RalteRex.Rectangle.FromRectangle(base.PhysicalViewRectangle); } }
      RalteRex.Point IRasterImageViewer.FloaterPosition { get { return RalteRex.Point.FromPoint(base.FloaterPosition); } set { base.FloaterPosition = value.ToPoint(); } }
      bool IRasterImageViewer.IsInteractiveModeBusy { get { return base.IsInteractiveModeBusy; } }
      RasterViewerInteractiveRegionType IRasterImageViewer.InteractiveRegionType { get { return (RasterViewerInteractiveRegionType)base.InteractiveRegionType; } set { base.InteractiveRegionType = (Leadtools.WinForms.RasterViewerInteractiveRegionType)value; } }
      RasterViewerInteractiveMode IRasterImageViewer.InteractiveMode { get { return (RasterViewerInteractiveMode)base.InteractiveMode; } set { base.InteractiveMode = (Leadtools.WinForms.RasterViewerInteractiveMode)value; } }
      RalteRex.RasterRegionCombineMode IRasterImageViewer.InteractiveRegionCombineMode { get { return (RalteRex.RasterRegionCombineMode)base.InteractiveRegionCombineMode; } set { base.InteractiveRegionCombineMode = (Leadtools.RasterRegionCombineMode)value; } }
      RasterMagnifyGlass IRasterImageViewer.MagnifyGlass
      {
         get { return (base.MagnifyGlass == null) ? null : new RasterMagnifyGlass(base.MagnifyGlass); }
         set { base.MagnifyGlass = (value == null) ? null : (Leadtools.WinForms.RasterMagnifyGlass)value.TheObject; }
      }
      bool IRasterImageViewer.AutoScroll { get { return base.AutoScroll; } set { base.AutoScroll = value; } }
      bool IRasterImageViewer.EnableScrollingInterface { get { return base.EnableScrollingInterface; } set { base.EnableScrollingInterface = value; } }
      RalteRex.RasterPaintAlignMode IRasterImageViewer.HorizontalAlignMode { get { return (RalteRex.RasterPaintAlignMode)base.HorizontalAlignMode; } set { base.HorizontalAlignMode = (Leadtools.WinForms.RasterPaintAlignMode)value; } }
      RalteRex.RasterPaintAlignMode IRasterImageViewer.VerticalAlignMode { get { return (RalteRex.RasterPaintAlignMode)base.VerticalAlignMode; } set { base.VerticalAlignMode = (Leadtools.WinForms.RasterPaintAlignMode)value; } }
      bool IRasterImageViewer.AnimateRegion { get { return base.AnimateRegion; } set { base.AnimateRegion = value; } }
      bool IRasterImageViewer.AnimateFloater { get { return base.AnimateFloater; } set { base.AnimateFloater = value; } }
      bool IRasterImageViewer.EnableTimer { get { return base.EnableTimer; } set { base.EnableTimer = value; } }

      // Data binding: the image travels as the bytes of a file in BindingSaveImageFormat, written and read through BindingRasterCodecs.
      PelbeTix.RasterCodecs IRasterImageViewer.BindingRasterCodecs { get { return _bindingCodecs; } set { _bindingCodecs = value; } }
      /// <summary>
      /// Auto-properties start at 0 and are used only by the binding load and save calls.
      /// </summary>
      int IRasterImageViewer.BindingLoadBitsPerPixel { get; set; }
      int IRasterImageViewer.BindingSaveBitsPerPixel { get; set; }
      /// <summary>
      /// PNG is the save format until the host changes it; the value is cast to the toolkit format
      /// by number.
      /// </summary>
      RalteRex.RasterImageFormat IRasterImageViewer.BindingSaveImageFormat { get; set; } = RalteRex.RasterImageFormat.Png;
      /// <summary>The image saved as file bytes (raises OnWriteBindingData).</summary>
      RalteRex.IByteIndexProperty IRasterImageViewer.BindingData
      {
         // Each read with both an image and codecs re-saves the whole image and replaces the
         // buffer; otherwise the last buffer is returned, which may be empty or filled by the
         // host.
         get
         {
            // Explicit interface members are reachable only through the interface type, so this
            // local gives access to the binding settings.
            IRasterImageViewer me = this;
            if (base.Image != null && _bindingCodecs != null)
            {
               using (var stream = new System.IO.MemoryStream())
               {
                  ((Leadtools.Codecs.RasterCodecs)_bindingCodecs.TheObject).Save(base.Image, stream, (Leadtools.RasterImageFormat)me.BindingSaveImageFormat, me.BindingSaveBitsPerPixel);
                  // ToArray copies the stream's bytes, so the buffer stays valid after the stream
                  // is disposed.
                  _bindingData = stream.ToArray();
               }
               // Fired after the buffer is replaced, so a handler that reads BindingData sees the
               // new bytes, though that read saves the image again.
               Fire(RasterImageViewerEventsIDs.OnWriteBindingData, OnWriteBindingData);
            }
            return new RalteRex.ByteIndexProperty(_bindingData);
         }
      }
      /// <summary>Setting the count gives a new buffer for the host to fill; setting it back to the filled length loads the image from it.</summary>
      int IRasterImageViewer.BindingDataCount
      {
         // Reports the length of the shared buffer, whether it came from a save or from the host.
         get { return _bindingData.Length; }
         // Example: with an empty buffer, setting 500 allocates 500 zero bytes; the host fills
         // them, then sets 500 again, which matches the length and loads the image. Setting 0
         // always leaves an empty buffer.
         set
         {
            IRasterImageViewer me = this;
            // Without codecs, setting the current length falls to the else branch and replaces the
            // buffer with a fresh zeroed one, discarding its contents.
            if (value == _bindingData.Length && value > 0 && _bindingCodecs != null)
            {
               // Loads from the buffer with BGR byte order and pages 1 to 1, so only the first
               // page becomes the viewer's image.
               using (var stream = new System.IO.MemoryStream(_bindingData))
                  base.Image = ((Leadtools.Codecs.RasterCodecs)_bindingCodecs.TheObject).Load(stream, me.BindingLoadBitsPerPixel, Leadtools.RasterByteOrder.Bgr, 1, 1);
               // Raised only after base.Image holds the loaded image.
               Fire(RasterImageViewerEventsIDs.OnReadBindingData, OnReadBindingData);
            }
            else
               _bindingData = new byte[value];
         }
      }

      /// <summary>
      /// Only autoColorResolution reaches the base call.
      /// </summary>
      void IRasterImageViewer.CombineFloater(bool autoColorResolution, FendeNo.CombineFastCommandFlags combineFlags) { base.CombineFloater(autoColorResolution); }
      void IRasterImageViewer.RegionToFloater() { base.RegionToFloater(); }
      void IRasterImageViewer.BeginUpdate() { base.BeginUpdate(); }
      void IRasterImageViewer.EndUpdate() { base.EndUpdate(); }
      /// <summary>Needs a device context, which a 32-bit int cannot carry on 64-bit; nothing is painted there.</summary>
      void IRasterImageViewer.RedirectPaint(int hdc, RalteRex.Rectangle src, RalteRex.Rectangle dest, RalteRex.Rectangle destClip, RalteRex.Matrix transform)
      {
         // Returns without painting when the DC handle is 0, the process is not 32-bit
         // (IntPtr.Size is 8 there), or there is no image.
         if (hdc == 0 || IntPtr.Size != 4 || base.Image == null) return;
         // src is passed as both the source and the source clip rectangle.
         base.Image.Paint(new IntPtr(hdc), src.ToRectangle(), src.ToRectangle(), dest.ToRectangle(), destClip.ToRectangle(), base.PaintProperties);
      }
      void IRasterImageViewer.ZoomToRectangle(RalteRex.Rectangle rc) { base.ZoomToRectangle(rc.ToRectangle()); }
      void IRasterImageViewer.CenterAtPoint(RalteRex.Point pt) { base.CenterAtPoint(pt.ToPoint()); }
      /// <summary>
      /// Takes effect at the next Fire call; there is no reference count, so one DisableEvent
      /// undoes any number of EnableEvent calls.
      /// </summary>
      void IRasterImageViewer.EnableEvent(RasterImageViewerEventsIDs EventNameStringId) { _enabled.Add(EventNameStringId); }
      void IRasterImageViewer.DisableEvent(RasterImageViewerEventsIDs EventNameStringId) { _enabled.Remove(EventNameStringId); }
      /// <summary>The interactive region's points; the viewer keeps none (no freehand regions).</summary>
      RalteRex.IPointsIndexProperty IRasterImageViewer.Points { get { return null; } }
      /// <summary>
      /// Matches Points returning null, so hosts iterating by count read nothing.
      /// </summary>
      int IRasterImageViewer.PointsCount { get { return 0; } }
      void IRasterImageViewer.Invalidate() { base.Invalidate(); }
      void IRasterImageViewer.InvalidateRect(RalteRex.Rectangle rc) { base.Invalidate(rc.ToRectangle()); }
      /// <summary>
      /// Always 0, which RedirectPaint treats as no device context.
      /// </summary>
      int IRasterImageViewer.GetDC() { return 0; }
      Control IRasterImageViewer.ToControl() { return this; }
      bool IRasterImageViewer.UseDpi { get { return base.UseDpi; } set { base.UseDpi = value; } }
      /// <summary>
      /// Wraps the array held now; a later drop assigns a new array to the field.
      /// </summary>
      RalteRex.IStringIndexProperty IRasterImageViewer.DraggedFiles { get { return new RalteRex.StringIndexProperty(_draggedFiles); } }
      int IRasterImageViewer.DraggedFilesCount { get { return _draggedFiles.Length; } }
      RalteRex.Size IRasterImageViewer.ClientSize { get { return RalteRex.Size.FromSize(base.ClientSize); } set { base.ClientSize = value.ToSize(); } }
      RalteRex.Point IRasterImageViewer.Location { get { return RalteRex.Point.FromPoint(base.Location); } set { base.Location = value.ToPoint(); } }
      void IRasterImageViewer.SuspendLayout() { base.SuspendLayout(); }
      void IRasterImageViewer.ResumeLayout() { base.ResumeLayout(); }
      RalteRex.Cursor IRasterImageViewer.Cursor { get { return new RalteRex.Cursor(base.Cursor); } set { base.Cursor = (System.Windows.Forms.Cursor)value.TheObject; } }
      RalteRex.RasterColor IRasterImageViewer.BackColor { get { return RalteRex.RasterColor.FromColor(base.BackColor); } set { base.BackColor = value.ToColor(); } }
      #endregion

      /// <summary>
      /// The file list is stored before base.OnDragDrop raises the DragDrop event, so handlers of
      /// that event already see the new DraggedFiles.
      /// </summary>
      protected override void OnDragDrop(DragEventArgs drgevent)
      {
         // Data other than a file drop yields null through the as-cast, and a missing data object
         // is checked first, so neither replaces the stored list.
         var files = drgevent.Data == null ? null : drgevent.Data.GetData(DataFormats.FileDrop) as string[];
         if (files != null) _draggedFiles = files;
         base.OnDragDrop(drgevent);
      }
   }
}
