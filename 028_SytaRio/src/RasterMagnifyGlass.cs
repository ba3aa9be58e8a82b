/*
 * Exposes a Leadtools WinForms magnifying glass to COM clients by wrapping one library instance
 * and passing each property read or write straight through to it. Sizes, colors and enums are
 * converted between the wrapper and library types on the way. Change notifications take two steps:
 * a client subscribes to an OnX event, and EnableEvent hooks the matching library event to a
 * private handler that calls the stored delegate with no arguments. DisableEvent unhooks it again.
 * MyWin32Window lets a bare window handle be passed where WinForms expects an IWin32Window.
 */
namespace SytaRio
{
using System;
using System.Runtime.InteropServices;

   /// <summary>
   /// ComSourceInterfaces makes IRasterMagnifyGlassEvents the outgoing event interface for COM. COM
   /// interop maps its methods to this class's events by name, so an event renamed here stops
   /// reaching COM sinks. ClassInterfaceType.None generates no automatic class interface, so COM
   /// callers reach members only through implemented interfaces such as IRasterMagnifyGlass.
   /// </summary>
   [Guid("016512CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComSourceInterfaces(typeof(IRasterMagnifyGlassEvents))]
   [ProgId("VALNODEXWinFrms.RasMagnifyGlass")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class RasterMagnifyGlass : RalteRex.ObjectSafety, IRasterMagnifyGlass
   {

      /// <summary>
      /// This is the single library glass that every property and event hook acts on. No member
      /// checks it for null, so a null passed to the internal constructor or setter surfaces as a
      /// NullReferenceException on first use.
      /// </summary>
      private Leadtools.WinForms.RasterMagnifyGlass _theObject;
      /// <summary>
      /// Holds the combined subscribers of OnViewerChanged and is null while there are none.
      /// MyViewerChangedEventHandler reads it.
      /// </summary>
      private ViewerChangedDelegate bp;

      public event ViewerChangedDelegate OnViewerChanged
      {
		// Synchronized on an instance accessor locks this object, so concurrent add and remove
		// calls cannot overwrite each other's Combine or Remove result.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            // Combine with a null field returns value itself. Adding the same handler twice stores
            // it twice, so it then runs twice per change.
            bp = (ViewerChangedDelegate)System.Delegate.Combine(bp, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            // Remove drops only the last matching entry. When the list empties the field returns
            // to null, which the forwarding handler tests before invoking.
            bp = (ViewerChangedDelegate)System.Delegate.Remove(bp, value);
         }
      }

      /// <summary>
      /// The remaining fields follow the same pattern as bp, one per event: bq backs OnSizeChanged,
      /// br OnScaleFactorChanged, bs OnShapeChanged, bt OnBorder3DStyleChanged, bu
      /// OnBorderColorChanged, bv OnBorderWidthChanged, bw OnCrosshairChanged, bx
      /// OnCrosshairColorChanged, bz OnCrosshairWidthChanged and ca
      /// OnRoundRectangleEllipseSizeChanged.
      /// </summary>
      private SizeChangedDelegate bq;

      public event SizeChangedDelegate OnSizeChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bq = (SizeChangedDelegate)System.Delegate.Combine(bq, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bq = (SizeChangedDelegate)System.Delegate.Remove(bq, value);
         }
      }

      private ScaleFactorChangedDelegate br;

      public event ScaleFactorChangedDelegate OnScaleFactorChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            br = (ScaleFactorChangedDelegate)System.Delegate.Combine(br, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            br = (ScaleFactorChangedDelegate)System.Delegate.Remove(br, value);
         }
      }

      private ShapeChangedDelegate bs;

      public event ShapeChangedDelegate OnShapeChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bs = (ShapeChangedDelegate)System.Delegate.Combine(bs, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bs = (ShapeChangedDelegate)System.Delegate.Remove(bs, value);
         }
      }

      private Border3DStyleChangedDelegate bt;

      public event Border3DStyleChangedDelegate OnBorder3DStyleChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bt = (Border3DStyleChangedDelegate)System.Delegate.Combine(bt, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bt = (Border3DStyleChangedDelegate)System.Delegate.Remove(bt, value);
         }
      }

      private BorderColorChangedDelegate bu;

      public event BorderColorChangedDelegate OnBorderColorChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bu = (BorderColorChangedDelegate)System.Delegate.Combine(bu, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bu = (BorderColorChangedDelegate)System.Delegate.Remove(bu, value);
         }
      }

      private BorderWidthChangedDelegate bv;

      public event BorderWidthChangedDelegate OnBorderWidthChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bv = (BorderWidthChangedDelegate)System.Delegate.Combine(bv, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bv = (BorderWidthChangedDelegate)System.Delegate.Remove(bv, value);
         }
      }

      private CrosshairChangedDelegate bw;

      public event CrosshairChangedDelegate OnCrosshairChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bw = (CrosshairChangedDelegate)System.Delegate.Combine(bw, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bw = (CrosshairChangedDelegate)System.Delegate.Remove(bw, value);
         }
      }

      private CrosshairColorChangedDelegate bx;

      public event CrosshairColorChangedDelegate OnCrosshairColorChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bx = (CrosshairColorChangedDelegate)System.Delegate.Combine(bx, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bx = (CrosshairColorChangedDelegate)System.Delegate.Remove(bx, value);
         }
      }

      private CrosshairWidthChangedDelegate bz;

      public event CrosshairWidthChangedDelegate OnCrosshairWidthChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            bz = (CrosshairWidthChangedDelegate)System.Delegate.Combine(bz, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            bz = (CrosshairWidthChangedDelegate)System.Delegate.Remove(bz, value);
         }
      }

      private RoundRectangleEllipseSizeChangedDelegate ca;

      public event RoundRectangleEllipseSizeChangedDelegate OnRoundRectangleEllipseSizeChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            ca = (RoundRectangleEllipseSizeChangedDelegate)System.Delegate.Combine(ca, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            ca = (RoundRectangleEllipseSizeChangedDelegate)System.Delegate.Remove(ca, value);
         }
      }

      /// <summary>
      /// COM activation through the ProgId needs this public parameterless constructor. It creates
      /// a fresh library glass that has no event hooks until EnableEvent is called.
      /// </summary>
      public RasterMagnifyGlass()
      {
         _theObject = new Leadtools.WinForms.RasterMagnifyGlass();
      }


		/// <summary>
		/// Wraps an existing library glass instead of creating one. An object of another type
		/// throws InvalidCastException here, while null is accepted.
		/// </summary>
		internal RasterMagnifyGlass(object theObject)
		{
			_theObject = (Leadtools.WinForms.RasterMagnifyGlass) theObject;
		}


      /// <summary>
      /// Hands back the wrapped library object untyped.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         // Swapping the instance leaves any handlers added by EnableEvent attached to the old
         // object. EnableEvent must be called again for each ID wanted on the new one.
         internal set
         {
             _theObject = (Leadtools.WinForms.RasterMagnifyGlass) value;
         }
      }

      /// <summary>
      /// Read-only. The library's viewer is cast to this namespace's RasterImageViewer type on
      /// every read.
      /// </summary>
      RasterImageViewer IRasterMagnifyGlass.Viewer
      {
         get
         {
            return (RasterImageViewer) _theObject.Viewer;
         }
      }

      /// <summary>
      /// Converts on every access and caches nothing. A value read, changed and not assigned back
      /// leaves the glass untouched.
      /// </summary>
      RalteRex.Size IRasterMagnifyGlass.Size
      {
         get
         {
            return RalteRex.Size.FromSize(_theObject.Size);
         }
         set
         {
            _theObject.Size = value.ToSize();
         }
      }

      /// <summary>
      /// Passed through unchanged with no range check here, so any limit on the factor is enforced
      /// by the library setter, if at all.
      /// </summary>
      float IRasterMagnifyGlass.ScaleFactor
      {
         get
         {
            return _theObject.ScaleFactor;
         }
         set
         {
            _theObject.ScaleFactor = value;
         }
      }

      /// <summary>
      /// A plain enum cast between the two shape types, which relies on both enums sharing numeric
      /// values. Enum casts do not validate, so an undefined number passes straight to the library.
      /// </summary>
      RasterMagnifyGlassShape IRasterMagnifyGlass.Shape
      {
         get
         {
            return (SytaRio.RasterMagnifyGlassShape)_theObject.Shape;
         }
         set
         {
            _theObject.Shape = (Leadtools.WinForms.RasterMagnifyGlassShape)value;
         }
      }

      /// <summary>
      /// Both sides use the WinForms Border3DStyle, so no conversion is needed.
      /// </summary>
      System.Windows.Forms.Border3DStyle IRasterMagnifyGlass.Border3DStyle
      {
         get
         {
            return _theObject.Border3DStyle;
         }
         set
         {
            _theObject.Border3DStyle = value;
         }
      }

      /// <summary>
      /// The getter builds a new RasterColor from the current color each time. Editing that object
      /// does not recolor the border; the result must be assigned back through the setter.
      /// </summary>
      RalteRex.RasterColor IRasterMagnifyGlass.BorderColor
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.BorderColor);
         }
         set
         {
            _theObject.BorderColor = value.ToColor();
         }
      }

      int IRasterMagnifyGlass.BorderWidth
      {
         get
         {
            return _theObject.BorderWidth;
         }
         set
         {
            _theObject.BorderWidth = value;
         }
      }

      /// <summary>
      /// Same unchecked numeric enum cast as Shape.
      /// </summary>
      RasterMagnifyGlassCrosshair IRasterMagnifyGlass.Crosshair
      {
         get
         {
            return (SytaRio.RasterMagnifyGlassCrosshair)_theObject.Crosshair;
         }
         set
         {
            _theObject.Crosshair = (Leadtools.WinForms.RasterMagnifyGlassCrosshair)value;
         }
      }

      /// <summary>
      /// Same fresh-wrapper behavior as BorderColor: read, change, then assign back.
      /// </summary>
      RalteRex.RasterColor IRasterMagnifyGlass.CrosshairColor
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.CrosshairColor);
         }
         set
         {
            _theObject.CrosshairColor = value.ToColor();
         }
      }

      int IRasterMagnifyGlass.CrosshairWidth
      {
         get
         {
            return _theObject.CrosshairWidth;
         }
         set
         {
            _theObject.CrosshairWidth = value;
         }
      }

      /// <summary>
      /// Converted in both directions like Size.
      /// </summary>
      RalteRex.Size IRasterMagnifyGlass.RoundRectangleEllipseSize
      {
         get
         {
            return RalteRex.Size.FromSize(_theObject.RoundRectangleEllipseSize);
         }
         set
         {
            _theObject.RoundRectangleEllipseSize = value.ToSize();
         }
      }

      /// <summary>
      /// Forwarding starts only after this call, and OnX subscriptions alone receive nothing. An ID
      /// without a case falls through the switch with no effect.
      /// </summary>
      void IRasterMagnifyGlass.EnableEvent(RasterMagnifyGlassEventsIDs EventNameStringId)
      {
         switch(EventNameStringId)
         {
            case RasterMagnifyGlassEventsIDs.OnViewerChanged:
               // Each call adds another handler, so enabling the same ID twice makes every library
               // change raise the COM event twice.
               _theObject.ViewerChanged += new EventHandler(this.MyViewerChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnSizeChanged:
               _theObject.SizeChanged += new EventHandler(this.MySizeChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnScaleFactorChanged:
               _theObject.ScaleFactorChanged += new EventHandler(this.MyScaleFactorChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnShapeChanged:
               _theObject.ShapeChanged += new EventHandler(this.MyShapeChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnBorder3DStyleChanged:
               _theObject.Border3DStyleChanged += new EventHandler(this.MyBorder3DStyleChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnBorderColorChanged:
               _theObject.BorderColorChanged += new EventHandler(this.MyBorderColorChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnBorderWidthChanged:
               _theObject.BorderWidthChanged += new EventHandler(this.MyBorderWidthChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnCrosshairChanged:
               _theObject.CrosshairChanged += new EventHandler(this.MyCrosshairChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnCrosshairColorChanged:
               _theObject.CrosshairColorChanged += new EventHandler(this.MyCrosshairColorChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnCrosshairWidthChanged:
               _theObject.CrosshairWidthChanged += new EventHandler(this.MyCrosshairWidthChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnRoundRectangleEllipseSizeChanged:
               _theObject.RoundRectangleEllipseSizeChanged += new EventHandler(this.MyRoundRectangleEllipseSizeChangedEventHandler);
            break;
         }
      }

      /// <summary>
      /// Mirrors EnableEvent case for case. Disabling an ID that was never enabled does nothing.
      /// </summary>
      void IRasterMagnifyGlass.DisableEvent(RasterMagnifyGlassEventsIDs EventNameStringId)
      {
         switch(EventNameStringId)
         {
            case RasterMagnifyGlassEventsIDs.OnViewerChanged:
               // A freshly built EventHandler still removes the earlier one, because delegates
               // compare equal when they share target and method. One call removes one earlier
               // EnableEvent.
               _theObject.ViewerChanged -= new EventHandler(this.MyViewerChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnSizeChanged:
               _theObject.SizeChanged -= new EventHandler(this.MySizeChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnScaleFactorChanged:
               _theObject.ScaleFactorChanged -= new EventHandler(this.MyScaleFactorChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnShapeChanged:
               _theObject.ShapeChanged -= new EventHandler(this.MyShapeChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnBorder3DStyleChanged:
               _theObject.Border3DStyleChanged -= new EventHandler(this.MyBorder3DStyleChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnBorderColorChanged:
               _theObject.BorderColorChanged -= new EventHandler(this.MyBorderColorChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnBorderWidthChanged:
               _theObject.BorderWidthChanged -= new EventHandler(this.MyBorderWidthChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnCrosshairChanged:
               _theObject.CrosshairChanged -= new EventHandler(this.MyCrosshairChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnCrosshairColorChanged:
               _theObject.CrosshairColorChanged -= new EventHandler(this.MyCrosshairColorChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnCrosshairWidthChanged:
               _theObject.CrosshairWidthChanged -= new EventHandler(this.MyCrosshairWidthChangedEventHandler);
            break;
            case RasterMagnifyGlassEventsIDs.OnRoundRectangleEllipseSizeChanged:
               _theObject.RoundRectangleEllipseSizeChanged -= new EventHandler(this.MyRoundRectangleEllipseSizeChangedEventHandler);
            break;
         }
      }


      /// <summary>
      /// Drops sender and EventArgs and calls the stored delegate with no arguments. If no one is
      /// subscribed, the library event is simply absorbed.
      /// </summary>
      private void MyViewerChangedEventHandler(object sender, EventArgs e)
      {
         if(bp != null)
         {
            bp();
         }
      }


      private void MySizeChangedEventHandler(object sender, EventArgs e)
      {
         if(bq != null)
         {
            bq();
         }
      }


      private void MyScaleFactorChangedEventHandler(object sender, EventArgs e)
      {
         if(br != null)
         {
            br();
         }
      }


      private void MyShapeChangedEventHandler(object sender, EventArgs e)
      {
         if(bs != null)
         {
            bs();
         }
      }


      private void MyBorder3DStyleChangedEventHandler(object sender, EventArgs e)
      {
         if(bt != null)
         {
            bt();
         }
      }


      private void MyBorderColorChangedEventHandler(object sender, EventArgs e)
      {
         if(bu != null)
         {
            bu();
         }
      }


      private void MyBorderWidthChangedEventHandler(object sender, EventArgs e)
      {
         if(bv != null)
         {
            bv();
         }
      }


      private void MyCrosshairChangedEventHandler(object sender, EventArgs e)
      {
         if(bw != null)
         {
            bw();
         }
      }


      private void MyCrosshairColorChangedEventHandler(object sender, EventArgs e)
      {
         if(bx != null)
         {
            bx();
         }
      }


      private void MyCrosshairWidthChangedEventHandler(object sender, EventArgs e)
      {
         if(bz != null)
         {
            bz();
         }
      }


      /// <summary>
      /// Last forwarder. Like the others, it does nothing while ca is null.
      /// </summary>
      private void MyRoundRectangleEllipseSizeChangedEventHandler(object sender, EventArgs e)
      {
         if(ca != null)
         {
            ca();
         }
      }
   }


   /// <summary>
   /// Adapts a raw window handle to IWin32Window so it can be used where WinForms APIs take an
   /// owner window.
   /// </summary>
   public class MyWin32Window : System.Windows.Forms.IWin32Window
   {
      private IntPtr _hwnd;

      public MyWin32Window(IntPtr handle)
      {
         // The handle is stored as given without any check that it refers to a live window.
         _hwnd = handle;
      }

      public IntPtr Handle
      {
         get
         {
            return _hwnd;
         }
      }

   }
}
