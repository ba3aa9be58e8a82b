/*
 * Exposes a Leadtools WinForms raster image printer to COM and ActiveX clients by wrapping one
 * inner printer object and converting each property between RalteRex types and the Leadtools or
 * System.Drawing types. PrintImage stores the image and page in fields, then starts a new
 * PrintDocument whose page event lands in PrintPage, which reads those fields. PrintPage first
 * raises OnPrintImage so a client can set Cancel, then copies that flag into the page arguments
 * before the inner printer draws. Change notifications from the inner printer reach COM sinks only
 * after EnableEvent has hooked the matching forwarding handler.
 */
namespace SytaRio
{
   #region RasterImagePrinter
   /// <summary>
   /// The ProgId and Guid identify the class in COM registration, and ClassInterfaceType.None means
   /// clients reach members only through IRasterImagePrinter and raise-able events through
   /// IRasterImagePrinterEvents.
   /// </summary>
   [System.Runtime.InteropServices.ProgId("VALNODEXWinFrms.RasImgPrner")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ComSourceInterfaces(typeof(IRasterImagePrinterEvents))]
   [System.Runtime.InteropServices.Guid("016512CF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class RasterImagePrinter:RalteRex.ObjectSafety, IRasterImagePrinter
   {
      #region Public Constructor
      /// <summary>
      /// COM activation uses this parameterless constructor, so each COM-created instance owns a
      /// fresh inner printer.
      /// </summary>
      public RasterImagePrinter()
      {
         _theObject = new Leadtools.WinForms.RasterImagePrinter();
      }
      #endregion

      #region internal constructor
      /// <summary>
      /// The cast throws InvalidCastException when theObject is not a
      /// Leadtools.WinForms.RasterImagePrinter; a null argument passes the cast and leaves
      /// _theObject null, so every later member would throw.
      /// </summary>
      internal RasterImagePrinter(object theObject)
      {
         _theObject = (Leadtools.WinForms.RasterImagePrinter)theObject;
      }
      #endregion
      
      #region Public Properties
      
      //Underlying Object
      virtual public object TheObject
      {
         //RasterImagePrinter
         get
         {
            return(_theObject);
         }

         //RasterImagePrinter
         internal set
         {
            // Handlers added by EnableEvent stay attached to the previous inner object, so after
            // replacing it the container must enable its events again.
            _theObject = (Leadtools.WinForms.RasterImagePrinter)(value);
         }
      }

      /// <summary>
      /// The enum casts keep the numeric value, so each RalteRex enum member must have the same
      /// value as its Leadtools counterpart.
      /// </summary>
      RalteRex.RasterPaintSizeMode IRasterImagePrinter.SizeMode
      {
         // Example: a Leadtools SizeMode whose numeric value is 2 comes back as whatever RalteRex
         // member is numbered 2.
         get
         {
            //RasterPaintSizeMode
            return(RalteRex.RasterPaintSizeMode)(_theObject.SizeMode);
         }
         
         set
         {
            //RasterPaintSizeMode
            _theObject.SizeMode = (Leadtools.WinForms.RasterPaintSizeMode)value;
         }
      }
            
      RalteRex.RasterPaintAlignMode IRasterImagePrinter.HorizontalAlignMode
      {
         get
         {
            //RasterPaintAlignMode
            return(RalteRex.RasterPaintAlignMode)(_theObject.HorizontalAlignMode);
         }
         
         set
         {
            //RasterPaintAlignMode
            _theObject.HorizontalAlignMode = (Leadtools.WinForms.RasterPaintAlignMode)value;
         }
      }
            
      RalteRex.RasterPaintAlignMode IRasterImagePrinter.VerticalAlignMode
      {
         get
         {
            //RasterPaintAlignMode
            return(RalteRex.RasterPaintAlignMode)(_theObject.VerticalAlignMode);
         }
         
         set
         {
            //RasterPaintAlignMode
            _theObject.VerticalAlignMode = (Leadtools.WinForms.RasterPaintAlignMode)value;
         }
      }
            
      /// <summary>
      /// Each get converts the current inner System.Drawing.Rectangle, so later changes to the
      /// returned value do not reach the printer until assigned back through the setter.
      /// </summary>
      RalteRex.Rectangle IRasterImagePrinter.ImageRectangle
      {
         get
         {
            //Rectangle
            return(RalteRex.Rectangle.FromRectangle(_theObject.ImageRectangle));
         }
         
         set
         {
            //System.Drawing.Rectangle
            _theObject.ImageRectangle = value.ToRectangle();
         }
      }
            
      RalteRex.RectangleF IRasterImagePrinter.PageRectangle
      {
         get
         {
            //RectangleF
            return(RalteRex.RectangleF.FromRectangleF(_theObject.PageRectangle));
         }
         
         set
         {
            //System.Drawing.RectangleF
            _theObject.PageRectangle = value.ToRectangleF();
         }
      }
            
      /// <summary>
      /// The getter builds a new RalteRex wrapper on every read around the inner PaintProperties
      /// value.
      /// </summary>
      RalteRex.RasterPaintProperties IRasterImagePrinter.PaintProperties
      {
         get
         {
            //RasterPaintProperties
            return(new RalteRex.RasterPaintProperties(_theObject.PaintProperties));
         }
         
         // The setter unwraps value.TheObject, which must hold a Leadtools.RasterPaintProperties
         // or the cast throws.
         set
         {
            //RasterPaintProperties
            _theObject.PaintProperties = (Leadtools.RasterPaintProperties)(value.TheObject);
         }
      }

      bool IRasterImagePrinter.UseDpi
      {
         get
         {
            //bool
            return(bool)(_theObject.UseDpi);
         }
         
         set
         {
            //bool
            _theObject.UseDpi = value;
         }
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// A new PrintDocument is created per call; image and page go into fields because PrintPage,
      /// which runs inside doc.Print(), has no other way to receive them.
      /// </summary>
      void IRasterImagePrinter.PrintImage(string printerName, RalteRex.RasterImage image, int page)
      {
         System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
         // A null image stays null and reaches the inner Print call as null.
         _image = ((null == image) ? null : (Leadtools.RasterImage)(image.TheObject));
         _page = page;
         // An empty or null name keeps the system default printer.
         if (!string.IsNullOrEmpty(printerName))
            doc.PrinterSettings.PrinterName = printerName;
         // PrintPage never sets HasMorePages, which defaults to false, so each PrintImage call
         // prints exactly one sheet.
         doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
         doc.Print();
      }
      #endregion

      #region Public Fields
      /// <summary>
      /// The flag is only stored here and read in PrintPage; nothing resets it, so a true value
      /// carries over to every later PrintImage call until the client sets it false.
      /// </summary>
      bool IRasterImagePrinter.Cancel
      {
         get
         {
            return _cancel;
         }

         set
         {
            _cancel = value;
         }
      }
      #endregion

      #region EventControl
      //For ActiveX containers only, use Enable/Disable to control what events are passed back to container.  For good performance only enable needed events.  Event parameters must be Automation types
      void IRasterImagePrinter.EnableEvent(RasterImagePrinterEventsIDs EventNameStringId)
      {
         // Each call adds another handler, so enabling the same ID twice makes the container
         // receive that event twice per change; IDs not listed are ignored. The print event is
         // raised directly by PrintPage and has no entry here.
         switch(EventNameStringId)
         {
            case RasterImagePrinterEventsIDs.OnSizeModeChanged:
               _theObject.SizeModeChanged += new System.EventHandler(MySizeModeChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnHorizontalAlignModeChanged:
               _theObject.HorizontalAlignModeChanged += new System.EventHandler(MyHorizontalAlignModeChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnVerticalAlignModeChanged:
               _theObject.VerticalAlignModeChanged += new System.EventHandler(MyVerticalAlignModeChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnImageRectangleChanged:
               _theObject.ImageRectangleChanged += new System.EventHandler(MyImageRectangleChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnPageRectangleChanged:
               _theObject.PageRectangleChanged += new System.EventHandler(MyPageRectangleChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnPaintPropertiesChanged:
               _theObject.PaintPropertiesChanged += new System.EventHandler(MyPaintPropertiesChangedEventHandler);
            break;
         }
      }
      void IRasterImagePrinter.DisableEvent(RasterImagePrinterEventsIDs EventNameStringId)
      {
         // Removal works with a newly built delegate because delegates for the same method and
         // target compare equal; one call removes one subscription, and removing one that was
         // never added does nothing.
         switch(EventNameStringId)
         {
            case RasterImagePrinterEventsIDs.OnSizeModeChanged:
               _theObject.SizeModeChanged -= new System.EventHandler(MySizeModeChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnHorizontalAlignModeChanged:
               _theObject.HorizontalAlignModeChanged -= new System.EventHandler(MyHorizontalAlignModeChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnVerticalAlignModeChanged:
               _theObject.VerticalAlignModeChanged -= new System.EventHandler(MyVerticalAlignModeChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnImageRectangleChanged:
               _theObject.ImageRectangleChanged -= new System.EventHandler(MyImageRectangleChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnPageRectangleChanged:
               _theObject.PageRectangleChanged -= new System.EventHandler(MyPageRectangleChangedEventHandler);
            break;
            case RasterImagePrinterEventsIDs.OnPaintPropertiesChanged:
               _theObject.PaintPropertiesChanged -= new System.EventHandler(MyPaintPropertiesChangedEventHandler);
            break;
         }
      }
      #endregion   
      #region Private Data

      /// <summary>
      /// Every property, event hook and the final print call go through this one inner printer.
      /// </summary>
      private Leadtools.WinForms.RasterImagePrinter  _theObject;

      /// <summary>
      /// Set by PrintImage just before doc.Print() and read by PrintPage during it.
      /// </summary>
      private Leadtools.RasterImage _image;
      private int _page;
      /// <summary>
      /// Backs the Cancel property; PrintPage copies it to PrintPageEventArgs.Cancel.
      /// </summary>
      private bool _cancel;      

      /// <summary>
      /// These fields back the public On* events; COM sinks connected through the source interface
      /// attach via the event add accessors, and the forwarding handlers below invoke them with no
      /// arguments.
      /// </summary>
      private SizeModeChangedDelegate SizeModeChanged;
      private HorizontalAlignModeChangedDelegate HorizontalAlignModeChanged;
      private VerticalAlignModeChangedDelegate VerticalAlignModeChanged;
      private ImageRectangleChangedDelegate ImageRectangleChanged;
      private PageRectangleChangedDelegate PageRectangleChanged;
      private PaintPropertiesChangedDelegate PaintPropertiesChanged;
      /// <summary>
      /// Raised by PrintPage before each sheet is drawn, without any EnableEvent call.
      /// </summary>
      private PrintImageDelegate PrintImage;
      #endregion

      #region Contained Object Event handlers

      /// <summary>
      /// Sender and event arguments are dropped because the client-facing delegates take no
      /// parameters; the null check skips the call when no client has subscribed.
      /// </summary>
      private void MyPaintPropertiesChangedEventHandler(object sender, System.EventArgs e)
      {
         if (PaintPropertiesChanged != null)
            PaintPropertiesChanged();
      }

      /// <summary>
      /// Forwards an inner ImageRectangleChanged notification, hooked only while enabled through
      /// EnableEvent.
      /// </summary>
      private void MyImageRectangleChangedEventHandler(object sender, System.EventArgs e)
      {
         if (ImageRectangleChanged != null)
            ImageRectangleChanged();
      }

      /// <summary>
      /// Forwards an inner PageRectangleChanged notification, hooked only while enabled through
      /// EnableEvent.
      /// </summary>
      private void MyPageRectangleChangedEventHandler(object sender, System.EventArgs e)
      {
         if (PageRectangleChanged != null)
            PageRectangleChanged();
      }

      /// <summary>
      /// Forwards an inner VerticalAlignModeChanged notification, hooked only while enabled through
      /// EnableEvent.
      /// </summary>
      private void MyVerticalAlignModeChangedEventHandler(object sender, System.EventArgs e)
      {
         if (VerticalAlignModeChanged != null)
            VerticalAlignModeChanged();
      }

      /// <summary>
      /// Forwards an inner HorizontalAlignModeChanged notification, hooked only while enabled
      /// through EnableEvent.
      /// </summary>
      private void MyHorizontalAlignModeChangedEventHandler(object sender, System.EventArgs e)
      {
         if (HorizontalAlignModeChanged != null)
            HorizontalAlignModeChanged();
      }

      /// <summary>
      /// Forwards an inner SizeModeChanged notification, hooked only while enabled through
      /// EnableEvent.
      /// </summary>
      private void MySizeModeChangedEventHandler(object sender, System.EventArgs e)
      {
         if (SizeModeChanged != null)
            SizeModeChanged();
      }

      #endregion

      #region EventDelegates

      /// <summary>
      /// MethodImplOptions.Synchronized on these instance accessors locks this object, so
      /// concurrent adds and removes on the same instance run one at a time; the raising code takes
      /// no lock.
      /// </summary>
      public event SizeModeChangedDelegate OnSizeModeChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            SizeModeChanged += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            SizeModeChanged -= value;
         }
      }

      public event HorizontalAlignModeChangedDelegate OnHorizontalAlignModeChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            HorizontalAlignModeChanged += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            HorizontalAlignModeChanged -= value;
         }
      }

      public event VerticalAlignModeChangedDelegate OnVerticalAlignModeChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            VerticalAlignModeChanged += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            VerticalAlignModeChanged -= value;
         }
      }

      public event ImageRectangleChangedDelegate OnImageRectangleChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            ImageRectangleChanged += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            ImageRectangleChanged -= value;
         }
      }

      public event PageRectangleChangedDelegate OnPageRectangleChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            PageRectangleChanged += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            PageRectangleChanged -= value;
         }
      }

      public event PaintPropertiesChangedDelegate OnPaintPropertiesChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            PaintPropertiesChanged += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            PaintPropertiesChanged -= value;
         }
      }

      /// <summary>
      /// Unlike the change events, this one needs no EnableEvent call because PrintPage invokes its
      /// delegate field directly.
      /// </summary>
      public event PrintImageDelegate OnPrintImage
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            PrintImage += value;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            PrintImage -= value;
         }
      }

      #endregion
      /// <summary>
      /// Runs inside doc.Print() for the single page: the client event fires first so a handler can
      /// set Cancel, the flag is copied into the page arguments, and then the inner printer draws
      /// the stored image page onto e.
      /// </summary>
      public void PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
      {
         if (PrintImage != null)
            PrintImage();

         // Setting PrintPageEventArgs.Cancel to true tells PrintDocument to cancel the job; the
         // copy must come after the client event so a Cancel set in that handler is seen.
         e.Cancel = _cancel;
         // Draws with the SizeMode, alignment, rectangles, paint properties and UseDpi last set on
         // the inner printer through this wrapper.
         _theObject.Print(_image, _page, e);
      }
   }
   #endregion      
}
