/*
 * Exposes the library's pan viewer control to COM. Its properties convert between the RalteRex
 * value types and the WinForms and library types. Base-control events reach COM clients in two
 * steps. A client first adds handlers to an OnX event, which stores them in a private delegate
 * field. It then calls EnableEvent to hook a private handler onto the matching base event, and
 * that handler invokes the stored delegate. The static register and unregister functions manage
 * extra registry entries under the class's CLSID key, and the IObjectSafety methods answer safety
 * queries.
 */
namespace SytaRio
{
using System;
using System.Runtime.InteropServices;

   /// <summary>
   /// With ClassInterfaceType.None, COM clients reach members only through IRasterImagePanViewer,
   /// and events are sourced through IRasterImagePanViewerEvents.
   /// </summary>
   [Guid("016512CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComSourceInterfaces(typeof(IRasterImagePanViewerEvents))]
   [ProgId("VALNODEXWinFrms.RasImgPanViewer")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class RasterImagePanViewer : Leadtools.WinForms.RasterImagePanViewer, IRasterImagePanViewer, RalteRex.IObjectSafety
   {
      /// <summary>
      /// Flags tested by SetInterfaceSafetyOptions; a request to enable either one is refused.
      /// </summary>
      const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
      const int INTERFACESAFE_FOR_UNTRUSTED_DATA   = 0x00000002;
      const int S_OK                               = 0;
      /// <summary>
      /// The HRESULT 0x80004005 only fits in int through an unchecked cast, where it becomes
      /// negative.
      /// </summary>
      const int E_FAIL                             = unchecked((int)0x80004005);

      /// <summary>
      /// Combined COM-facing handlers for OnViewerChanged, null while none are attached; cc, cd, ce
      /// and cf below hold the handlers of the other four events the same way.
      /// </summary>
      private PanViewerChangedDelegate cb;

      public event PanViewerChangedDelegate OnViewerChanged
      {
		// Synchronized takes a lock on the instance, so concurrent add and remove calls cannot
		// lose an update in the read-combine-write of cb.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            cb = (PanViewerChangedDelegate)System.Delegate.Combine(cb, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            cb = (PanViewerChangedDelegate)System.Delegate.Remove(cb, value);
         }
      }

      private RectangleColorChangedDelegate cc;

      public event RectangleColorChangedDelegate OnRectangleColorChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            cc = (RectangleColorChangedDelegate)System.Delegate.Combine(cc, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            cc = (RectangleColorChangedDelegate)System.Delegate.Remove(cc, value);
         }
      }

      private ImageColorChangedDelegate cd;

      public event ImageColorChangedDelegate OnImageColorChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            cd = (ImageColorChangedDelegate)System.Delegate.Combine(cd, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            cd = (ImageColorChangedDelegate)System.Delegate.Remove(cd, value);
         }
      }

      private ClipCursorChangedDelegate ce;

      public event ClipCursorChangedDelegate OnClipCursorChanged
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            ce = (ClipCursorChangedDelegate)System.Delegate.Combine(ce, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            ce = (ClipCursorChangedDelegate)System.Delegate.Remove(ce, value);
         }
      }

      private PanDelegate cf;

      public event PanDelegate OnPan
      {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            cf = (PanDelegate)System.Delegate.Combine(cf, value);
         }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            cf = (PanDelegate)System.Delegate.Remove(cf, value);
         }
      }

      /// <summary>
      /// The control starts without a border; callers can still change BorderStyle afterwards.
      /// </summary>
      public RasterImagePanViewer()
      {
         this.BorderStyle = System.Windows.Forms.BorderStyle.None;
      }


      /// <summary>
      /// Ignores riid and reports no supported and no enabled options for every interface,
      /// returning S_OK.
      /// </summary>
      int RalteRex.IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
      {
         try
         {
            pdwSupportedOptions = 0;
            pdwEnabledOptions   = 0;
            return S_OK;
         }
         catch(Exception ex)
         {
            throw ex;
         }
      }

      int RalteRex.IObjectSafety.SetInterfaceSafetyOptions (ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
      {
         try
         {
            // Fails only when a flag is both in the mask and enabled. Mask 3 with enabled 1 gives
            // 3&1&3 = 1, so E_FAIL; mask 2 with enabled 1 gives 0, so S_OK; a zero mask always
            // gives S_OK.
            return ((dwOptionSetMask & dwEnabledOptions & (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA)) != 0) ? E_FAIL : S_OK;
         }
         catch(Exception ex)
         {
            throw ex;
         }
      }


      /// <summary>
      /// Runs during COM registration of the type. It opens the existing CLSID key for writing and
      /// adds the entries that mark the class as a control, with icon, type library and version.
      /// </summary>
      [ComRegisterFunction]
		public static void ComRegister( Type t )
		{
			string keyName = @"CLSID\" + t.GUID.ToString( "B" );
			using( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( keyName, true ) )
			{
				using( Microsoft.Win32.RegistryKey subkey = key.OpenSubKey( "InprocServer32", true ) )
				{
					// InprocServer32 is only rewritten if it already exists; it is never created
					// here.
					if( subkey != null )
					{
						subkey.SetValue( "", System.Environment.SystemDirectory.ToString() + @"\mscoree.dll" );
					}
				}

				using( Microsoft.Win32.RegistryKey subkey = key.CreateSubKey( "DefaultIcon" ) )
				{
					// Despite its name, the variable holds this assembly's file path; ",0" selects
					// the first icon resource in that file.
					string mscoree = System.Reflection.Assembly.GetAssembly( typeof( RasterImagePanViewer ) ).Location;
					subkey.SetValue( "", mscoree + @",0" );
				}

				key.CreateSubKey( "Control" ).Close();

				using( Microsoft.Win32.RegistryKey subkey2 = key.CreateSubKey( "MiscStatus" ) )
				{
					// The MiscStatus value is written exactly as given.
					subkey2.SetValue( "", "131457");
				}

				using( Microsoft.Win32.RegistryKey subkey = key.CreateSubKey( "TypeLib" ) )
				{
					// Points the class at the type library generated for its own assembly, in
					// braced GUID form.
					Guid libid = System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly( t.Assembly );
					subkey.SetValue( "", libid.ToString( "B" ) );
				}
				
				using( Microsoft.Win32.RegistryKey subkey2 = key.CreateSubKey( "Version" ) )
				{
					System.Version version = t.Assembly.GetName().Version;
					string v = string.Format("{0}.{1}", version.Major, version.Minor);
					if(v == "0.0")
						v = "1.0";
						
					subkey2.SetValue( "", v );
				}

				using( Microsoft.Win32.RegistryKey subkey2 = key.CreateSubKey( "ToolBoxBitmap32" ) )
				{
					// The toolbox bitmap is taken from the assembly holding RasterImageViewer, at
					// resource index 1, rather than from this type's assembly.
					string v = System.Reflection.Assembly.GetAssembly( typeof( RasterImageViewer ) ).Location;
					subkey2.SetValue( "", v + @",1" );
				}
			}
		}

		[ComUnregisterFunction]
		public static void ComUnregister( Type t )
		{
			string keyName = @"CLSID\" + t.GUID.ToString( "B" );
			// Removes the whole CLSID key, including every subkey written by ComRegister.
			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree( keyName );
		}


      /// <summary>
      /// Returns the managed control itself so that other wrappers can unwrap it, as the Viewer
      /// setter below does with its argument.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return this;
         }
      }

      RasterImageViewer IRasterImagePanViewer.Viewer
      {
         get
         {
            return (RasterImageViewer) base.Viewer;
         }
         set
         {
            // Null detaches the viewer; otherwise the wrapper is unwrapped through TheObject and
            // cast to the library viewer type the base property expects.
            base.Viewer = (value == null) ? null : (Leadtools.WinForms.RasterImageViewer) value.TheObject;
         }
      }

      #region IRasterImagePanViewer Members


      RalteRex.RasterColor IRasterImagePanViewer.RectangleColor
      {
         get
         {
            // Each get builds a new RasterColor from the base value, and each set converts back
            // with ToColor; ImageColor and BackColor below follow the same pattern.
            return new RalteRex.RasterColor(base.RectangleColor);
         }
         set
         {
            base.RectangleColor = value.ToColor();
         }
      }

      RalteRex.RasterColor IRasterImagePanViewer.ImageColor
      {
         get
         {
            return new RalteRex.RasterColor(base.ImageColor);
         }
         set
         {
            base.ImageColor = value.ToColor();
         }
      }

      bool IRasterImagePanViewer.ClipCursor
      {
         get
         {
            return base.ClipCursor;
         }
         set
         {
            base.ClipCursor = value;
         }
      }


      /// <summary>
      /// Must be called after handlers are added to the matching OnX event, or the base event will
      /// find no delegate to invoke. Each call adds another subscription, so enabling twice makes
      /// the COM handlers run twice per base event. An unknown id does nothing.
      /// </summary>
      void IRasterImagePanViewer.EnableEvent(RasterImagePanViewerEventsIDs EventNameStringId)
      {
         switch(EventNameStringId)
         {
            case RasterImagePanViewerEventsIDs.OnViewerChanged:
               this.ViewerChanged += new EventHandler(this.MyViewerChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnRectangleColorChanged:
               this.RectangleColorChanged += new EventHandler(this.MyRectangleColorChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnImageColorChanged:
               this.ImageColorChanged += new EventHandler(this.MyImageColorChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnClipCursorChanged:
               this.ClipCursorChanged += new EventHandler(this.MyClipCursorChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnPan:
               this.Pan += new EventHandler<Leadtools.WinForms.RasterImagePanViewerEventArgs>(this.MyPanEventHandler);
            break;
         }
      }

      /// <summary>
      /// Removes one subscription made by EnableEvent; the stored COM handlers are left in place.
      /// </summary>
      void IRasterImagePanViewer.DisableEvent(RasterImagePanViewerEventsIDs EventNameStringId)
      {
         switch(EventNameStringId)
         {
            case RasterImagePanViewerEventsIDs.OnViewerChanged:
               // A new delegate built from the same instance and method compares equal to the one
               // added, so this removes the earlier subscription.
               this.ViewerChanged -= new EventHandler(this.MyViewerChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnRectangleColorChanged:
               this.RectangleColorChanged -= new EventHandler(this.MyRectangleColorChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnImageColorChanged:
               this.ImageColorChanged -= new EventHandler(this.MyImageColorChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnClipCursorChanged:
               this.ClipCursorChanged -= new EventHandler(this.MyClipCursorChangedEventHandler);
            break;
            case RasterImagePanViewerEventsIDs.OnPan:
               this.Pan -= new EventHandler<Leadtools.WinForms.RasterImagePanViewerEventArgs>(this.MyPanEventHandler);
            break;
         }
      }
      #endregion

      #region IRasterImagePanViewer Members


      RalteRex.Size IRasterImagePanViewer.ClientSize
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

      RalteRex.Point IRasterImagePanViewer.Location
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

      void IRasterImagePanViewer.SuspendLayout()
      {
         base.SuspendLayout();
      }

      void IRasterImagePanViewer.ResumeLayout()
      {
         base.ResumeLayout();
      }

      RalteRex.Cursor IRasterImagePanViewer.Cursor
      {
         get
         {
            return new RalteRex.Cursor(base.Cursor);
         }
         set
         {
            base.Cursor = (System.Windows.Forms.Cursor) value.TheObject;
         }
      }

      RalteRex.RasterColor IRasterImagePanViewer.BackColor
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
      #endregion


      /// <summary>
      /// Forwards the base event without arguments. The null check skips the call when no COM
      /// handler is attached; the other forwarding handlers below follow the same pattern.
      /// </summary>
      private void MyViewerChangedEventHandler(object sender, EventArgs e)
      {
         if(cb != null)
         {
            cb();
         }
      }

      private void MyRectangleColorChangedEventHandler(object sender, EventArgs e)
      {
         if(cc != null)
         {
            cc();
         }
      }

      private void MyImageColorChangedEventHandler(object sender, EventArgs e)
      {
         if(cd != null)
         {
            cd();
         }
      }

      private void MyClipCursorChangedEventHandler(object sender, EventArgs e)
      {
         if(ce != null)
         {
            ce();
         }
      }



      private void MyPanEventHandler(object sender, Leadtools.WinForms.RasterImagePanViewerEventArgs e)
      {
         if(cf != null)
         {
            // Cancel goes through a local because an event-args property cannot be passed by ref.
            // Copying it back lets a COM handler cancel the pan.
            bool _Cancel = e.Cancel;

            // The library status is cast to the COM-facing enum, and the rectangle is converted to
            // the RalteRex type.
            cf((RasterImagePanViewerStatus)e.Status, RalteRex.RectangleF.FromRectangleF(e.Rectangle), ref _Cancel);

            e.Cancel = _Cancel;
         }
      }
   }
}
