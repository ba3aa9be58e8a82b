using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;

using Leadtools;
using Leadtools.WinForms;
using Leadtools.Codecs;

using PelbeTix;
using RalteRex;

namespace SytaRio
{
   [ProgId("VALNODEXWinFrms.RasImgLst")]
   [ComSourceInterfaces(typeof(IRasterImageListEvents))]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016512C7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public class RasterImageList : Leadtools.WinForms.RasterImageList, IRasterImageList, IObjectSafety
   {
      public RasterImageList()
      {
         base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      }

      #region IObjectSafety Members

      private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
      private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
      private const int S_OK = 0;
      private const int E_FAIL = unchecked((int)0x80004005);

      int RalteRex.IObjectSafety.GetInterfaceSafetyOptions(ref System.Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
      {
         try
         {
            pdwSupportedOptions = 0;
            pdwEnabledOptions = 0;
            return (S_OK);
         }
         catch (Exception Exception)
         {
            throw Exception;
         }
      }

      int RalteRex.IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
      {
         try
         {
            return (((dwOptionSetMask & dwEnabledOptions & (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA)) != 0) ? E_FAIL : S_OK);
         }
         catch (Exception Exception)
         {
            throw Exception;
         }
      }

      #endregion // #region IObjectSafety Members

      #region COM Registration Functions
      // To register 
      [ComRegisterFunction]
      public static void ComRegister(Type t)
      {
         string sKeyName = "CLSID\\" + t.GUID.ToString("B");

         RegistryKey rkRoot = Registry.ClassesRoot.OpenSubKey(sKeyName, true);

         // Open the "InprocServer32" subkey and set its default value: 
         //  (this is used in .NET to set up the COM wrapper classes, do not change it to InprocHandler) 
         RegistryKey InprocServerKey = rkRoot.OpenSubKey("InprocServer32", true);
         if (InprocServerKey != null)
         {
            InprocServerKey.SetValue("", System.Environment.SystemDirectory.ToString() + @"\mscoree.dll");
            InprocServerKey.Close();
         }

         // Create an Icon key for our ActiveX control 
         RegistryKey rkIcon = rkRoot.CreateSubKey("DefaultIcon");
         string sControlPath = Assembly.GetAssembly(typeof(RasterImageList)).Location;
         rkIcon.SetValue("", sControlPath + ",0");
         rkIcon.Close();

         // An ActiveX control should have a Control subkey 
         RegistryKey rkControl = rkRoot.CreateSubKey("Control");
         rkControl.Close();

         // add the MiscStatus key -- needed for Office 2000 
         RegistryKey rkMisc = rkRoot.CreateSubKey("MiscStatus");
         rkMisc.SetValue("", "131457");
         rkMisc.Close();

         // To create the TypeLib sub key 
         RegistryKey rkTypeLib = rkRoot.CreateSubKey("TypeLib");
         // To get the Guid string from type library (the value of the Guid that is
         //  passed to the Guid attribute in the source code of the COM class 
         Guid gTypeLib = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
         rkTypeLib.SetValue("", gTypeLib.ToString("B"));
         rkTypeLib.Close();

         // Create the version key 
         // Set it to the major and minor version numbers of the Assembly 
         // that contains our control class 
         RegistryKey rkVersion = rkRoot.CreateSubKey("Version");
         Version ver = t.Assembly.GetName().Version;
         string sVersion = string.Format("{0}.{1}", ver.Major, ver.Minor);
         if (sVersion == "0.0") sVersion = "1.0";
         rkVersion.SetValue("", sVersion);
         rkVersion.Close();

         // To register our ToolBar bitmap for Visual Studio Toolbox
         RegistryKey rkBmpKey = rkRoot.CreateSubKey("ToolBoxBitmap32");
         string sAssemblyPath = Assembly.GetAssembly(typeof(RasterImageViewer)).Location;
         rkBmpKey.SetValue("", sAssemblyPath + ",1");
         rkBmpKey.Close();

         rkRoot.Close();
      }

      // To unregister 
      [ComUnregisterFunction]
      public static void ComUnregister(Type t)
      {
         string sKeyName = "CLSID\\" + t.GUID.ToString("B");
         Registry.ClassesRoot.DeleteSubKeyTree(sKeyName);
      }

      #endregion  // #region COM Registration Functions

      #region "Transparent Implementation of Interface Members"
      public virtual object TheObject
      {
         get
         {
            return (this);
         }
      }

      System.ComponentModel.ISite IRasterImageList.Site
      {
         get { return base.Site; }
         set { base.Site = value; }
      }

      BorderStyle IRasterImageList.BorderStyle
      {
         get { return base.BorderStyle; }
         set { base.BorderStyle = value; }
      }

      bool IRasterImageList.DoubleBuffer
      {
         get { return base.DoubleBuffer; }
         set { base.DoubleBuffer = value; }
      }

      RalteRex.RasterPaintProperties IRasterImageList.PaintProperties
      {
         get { return new RalteRex.RasterPaintProperties(base.PaintProperties); }
         set { base.PaintProperties = (Leadtools.RasterPaintProperties)value.TheObject; }
      }

      RasterImageListItemCollection IRasterImageList.Items
      {
         get
         {
            if (base.Items == null) return null;
            return new RasterImageListItemCollection(base.Items);
         }
      }

      RasterImageListItemCollection IRasterImageList.SelectedItems
      {
         get
         {
            if (base.SelectedItems == null) return null;
            return new RasterImageListItemCollection(base.SelectedItems);
         }
      }

      RalteRex.Size IRasterImageList.ItemSize
      {
         get { return RalteRex.Size.FromSize(base.ItemSize); }
         set { base.ItemSize = value.ToSize(); }
      }
      RalteRex.Size IRasterImageList.ItemImageSize
      {
         get { return RalteRex.Size.FromSize(base.ItemImageSize); }
         set { base.ItemImageSize = value.ToSize(); }
      }
      BorderStyle IRasterImageList.ItemImageBorderStyle
      {
         get { return base.ItemImageBorderStyle; }
         set { base.ItemImageBorderStyle = value; }
      }
      BorderStyle IRasterImageList.ItemBorderStyle
      {
         get { return base.ItemBorderStyle; }
         set { base.ItemBorderStyle = value; }
      }
      RalteRex.Size IRasterImageList.ItemSpacingSize
      {
         get { return RalteRex.Size.FromSize(base.ItemSpacingSize); }
         set { base.ItemSpacingSize = value.ToSize(); }
      }
      RalteRex.RasterColor IRasterImageList.ItemForeColor
      {
         get { return new RalteRex.RasterColor(base.ItemForeColor); }
         set { base.ItemForeColor = value.ToColor(); }
      }
      RalteRex.RasterColor IRasterImageList.ItemSelectedForeColor
      {
         get { return new RalteRex.RasterColor(base.ItemSelectedForeColor); }
         set { base.ItemSelectedForeColor = value.ToColor(); }
      }
      RalteRex.RasterColor IRasterImageList.ItemBackColor
      {
         get { return new RalteRex.RasterColor(base.ItemBackColor); }
         set { base.ItemBackColor = value.ToColor(); }
      }
      RalteRex.RasterColor IRasterImageList.ItemSelectedBackColor
      {
         get { return new RalteRex.RasterColor(base.ItemSelectedBackColor); }
         set { base.ItemSelectedBackColor = value.ToColor(); }
      }
      RalteRex.RasterImage IRasterImageList.SelectUserImage
      {
         get
         {
            if (base.SelectUserImage == null) return null;
            return new RalteRex.RasterImage(base.SelectUserImage);
         }
         set
         {
            base.SelectUserImage = value == null ? null : (Leadtools.RasterImage)value.TheObject;
         }
      }
      RasterImageListSelectionMode IRasterImageList.SelectionMode
      {
         get { return (SytaRio.RasterImageListSelectionMode)base.SelectionMode; }
         set { base.SelectionMode = (Leadtools.WinForms.RasterImageListSelectionMode)value; }
      }

      bool IRasterImageList.EnableRubberBandSelection
      {
         get { return base.EnableRubberBandSelection; }
         set { base.EnableRubberBandSelection = value; }
      }
      bool IRasterImageList.AutoDeselectItems
      {
         get { return base.AutoDeselectItems; }
         set { base.AutoDeselectItems = value; }
      }
      RasterImageListViewStyle IRasterImageList.ViewStyle
      {
         get { return (SytaRio.RasterImageListViewStyle)base.ViewStyle; }
         set { base.ViewStyle = (Leadtools.WinForms.RasterImageListViewStyle)value; }
      }
      bool IRasterImageList.ShowItemText
      {
         get { return base.ShowItemText; }
         set { base.ShowItemText = value; }
      }
      RasterImageListScrollStyle IRasterImageList.ScrollStyle
      {
         get { return (SytaRio.RasterImageListScrollStyle)base.ScrollStyle; }
         set { base.ScrollStyle = (Leadtools.WinForms.RasterImageListScrollStyle)value; }
      }
      bool IRasterImageList.AutoDisposeImages
      {
         get { return base.AutoDisposeImages; }
         set { base.AutoDisposeImages = value; }
      }
      int IRasterImageList.FullVisibleRows { get { return base.FullVisibleRows; } }
      int IRasterImageList.FullVisibleColumns { get { return base.FullVisibleColumns; } }
      int IRasterImageList.VisibleRows { get { return base.VisibleRows; } }
      int IRasterImageList.VisibleColumns { get { return base.VisibleColumns; } }
      int IRasterImageList.TotalRows { get { return base.TotalRows; } }
      int IRasterImageList.TotalColumns { get { return base.TotalColumns; } }
      int IRasterImageList.TopIndex
      {
         get { return base.TopIndex; }
         set { base.TopIndex = value; }
      }
      bool IRasterImageList.EnableKeyboard
      {
         get { return base.EnableKeyboard; }
         set { base.EnableKeyboard = value; }
      }
      System.Collections.IComparer IRasterImageList.Sorter
      {
         get { return (System.Collections.IComparer)base.Sorter; }
         set { base.Sorter = value; }
      }
      RalteRex.SortOrder IRasterImageList.Sorting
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
      void IRasterImageList.BeginUpdate() { base.BeginUpdate(); }
      void IRasterImageList.EndUpdate() { base.EndUpdate(); }
      RalteRex.Rectangle IRasterImageList.GetFixedAspectRatioImageRectangle(int imageWidth, int imageHeight, RalteRex.Rectangle imageRect)
      {
         return RalteRex.Rectangle.FromRectangle(Leadtools.WinForms.RasterImageList.GetFixedAspectRatioImageRectangle(imageWidth, imageHeight, imageRect.ToRectangle()));
      }
      RalteRex.Rectangle IRasterImageList.GetItemRectangle(RasterImageListItem item)
      {
         return RalteRex.Rectangle.FromRectangle(base.GetItemRectangle(item == null ? null : (Leadtools.WinForms.RasterImageListItem)item.TheObject));
      }
      RasterImageListItem IRasterImageList.HitTest(int x, int y)
      {
         Leadtools.WinForms.RasterImageListItem hitItem = base.HitTest(x, y);
         if (hitItem == null) return null;
         return new RasterImageListItem(hitItem);
      }
      void IRasterImageList.SelectAll(bool select) { base.SelectAll(select); }
      void IRasterImageList.EnsureVisible(int index) { base.EnsureVisible(index); }
      void IRasterImageList.ScrollItems(int amount) { base.ScrollItems(amount); }
      void IRasterImageList.Sort() { base.Sort(); }


      void IRasterImageList.EnableEvent(RasterImageListEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case RasterImageListEventsIDs.OnBorderStyleChanged:
               base.BorderStyleChanged += new EventHandler(MyBorderStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnDoubleBufferChanged:
               base.DoubleBufferChanged += new EventHandler(MyDoubleBufferChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnPaintPropertiesChanged:
               base.PaintPropertiesChanged += new EventHandler(MyPaintPropertiesChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnPaintBackground:
               base.PaintBackground += new PaintEventHandler(MyPaintBackgroundEventHandler);
               break;
            case RasterImageListEventsIDs.OnDrawItem:
               base.DrawItem += new EventHandler<Leadtools.WinForms.RasterImageListDrawItemEventArgs>(MyDrawItemEventHandler);
               break;
            case RasterImageListEventsIDs.OnSelectedIndexChanged:
               base.SelectedIndexChanged += new EventHandler(MySelectedIndexChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSizeChanged:
               base.ItemSizeChanged += new EventHandler(MyItemSizeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemImageSizeChanged:
               base.ItemImageSizeChanged += new EventHandler(MyItemImageSizeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemImageBorderStyleChanged:
               base.ItemImageBorderStyleChanged += new EventHandler(MyItemImageBorderStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemBorderStyleChanged:
               base.ItemBorderStyleChanged += new EventHandler(MyItemBorderStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSpacingSizeChanged:
               base.ItemSpacingSizeChanged += new EventHandler(MyItemSpacingSizeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemForeColorChanged:
               base.ItemForeColorChanged += new EventHandler(MyItemForeColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSelectedForeColorChanged:
               base.ItemSelectedForeColorChanged += new EventHandler(MyItemSelectedForeColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemBackColorChanged:
               base.ItemBackColorChanged += new EventHandler(MyItemBackColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSelectedBackColorChanged:
               base.ItemSelectedBackColorChanged += new EventHandler(MyItemSelectedBackColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSelectUserImageChanged:
               base.SelectUserImageChanged += new EventHandler(MySelectUserImageChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSelectionModeChanged:
               base.SelectionModeChanged += new EventHandler(MySelectionModeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnEnableRubberBandSelectionChanged:
               base.EnableRubberBandSelectionChanged += new EventHandler(MyEnableRubberBandSelectionChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnAutoDeselectItemsChanged:
               base.AutoDeselectItemsChanged += new EventHandler(MyAutoDeselectItemsChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnViewStyleChanged:
               base.ViewStyleChanged += new EventHandler(MyViewStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnShowItemTextChanged:
               base.ShowItemTextChanged += new EventHandler(MyShowItemTextChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnScrollStyleChanged:
               base.ScrollStyleChanged += new EventHandler(MyScrollStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnAutoDisposeImagesChanged:
               base.AutoDisposeImagesChanged += new EventHandler(MyAutoDisposeImagesChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnScroll:
               base.Scroll += new EventHandler(MyScrollEventHandler);
               break;
            case RasterImageListEventsIDs.OnEnableKeyboardChanged:
               base.EnableKeyboardChanged += new EventHandler(MyEnableKeyboardChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSorterChanged:
               base.SorterChanged += new EventHandler(MySorterChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSortingChanged:
               base.SortingChanged += new EventHandler(MySortingChangedEventHandler);
               break;
         }
      }
      void IRasterImageList.DisableEvent(RasterImageListEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case RasterImageListEventsIDs.OnBorderStyleChanged:
               base.BorderStyleChanged -= new EventHandler(MyBorderStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnDoubleBufferChanged:
               base.DoubleBufferChanged -= new EventHandler(MyDoubleBufferChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnPaintPropertiesChanged:
               base.PaintPropertiesChanged -= new EventHandler(MyPaintPropertiesChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnPaintBackground:
               base.PaintBackground -= new PaintEventHandler(MyPaintBackgroundEventHandler);
               break;
            case RasterImageListEventsIDs.OnDrawItem:
               base.DrawItem -= new EventHandler<Leadtools.WinForms.RasterImageListDrawItemEventArgs>(MyDrawItemEventHandler);
               break;
            case RasterImageListEventsIDs.OnSelectedIndexChanged:
               base.SelectedIndexChanged -= new EventHandler(MySelectedIndexChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSizeChanged:
               base.ItemSizeChanged -= new EventHandler(MyItemSizeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemImageSizeChanged:
               base.ItemImageSizeChanged -= new EventHandler(MyItemImageSizeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemImageBorderStyleChanged:
               base.ItemImageBorderStyleChanged -= new EventHandler(MyItemImageBorderStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemBorderStyleChanged:
               base.ItemBorderStyleChanged -= new EventHandler(MyItemBorderStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSpacingSizeChanged:
               base.ItemSpacingSizeChanged -= new EventHandler(MyItemSpacingSizeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemForeColorChanged:
               base.ItemForeColorChanged -= new EventHandler(MyItemForeColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSelectedForeColorChanged:
               base.ItemSelectedForeColorChanged -= new EventHandler(MyItemSelectedForeColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemBackColorChanged:
               base.ItemBackColorChanged -= new EventHandler(MyItemBackColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnItemSelectedBackColorChanged:
               base.ItemSelectedBackColorChanged -= new EventHandler(MyItemSelectedBackColorChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSelectUserImageChanged:
               base.SelectUserImageChanged -= new EventHandler(MySelectUserImageChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSelectionModeChanged:
               base.SelectionModeChanged -= new EventHandler(MySelectionModeChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnEnableRubberBandSelectionChanged:
               base.EnableRubberBandSelectionChanged -= new EventHandler(MyEnableRubberBandSelectionChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnAutoDeselectItemsChanged:
               base.AutoDeselectItemsChanged -= new EventHandler(MyAutoDeselectItemsChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnViewStyleChanged:
               base.ViewStyleChanged -= new EventHandler(MyViewStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnShowItemTextChanged:
               base.ShowItemTextChanged -= new EventHandler(MyShowItemTextChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnScrollStyleChanged:
               base.ScrollStyleChanged -= new EventHandler(MyScrollStyleChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnAutoDisposeImagesChanged:
               base.AutoDisposeImagesChanged -= new EventHandler(MyAutoDisposeImagesChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnScroll:
               base.Scroll -= new EventHandler(MyScrollEventHandler);
               break;
            case RasterImageListEventsIDs.OnEnableKeyboardChanged:
               base.EnableKeyboardChanged -= new EventHandler(MyEnableKeyboardChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSorterChanged:
               base.SorterChanged -= new EventHandler(MySorterChangedEventHandler);
               break;
            case RasterImageListEventsIDs.OnSortingChanged:
               base.SortingChanged -= new EventHandler(MySortingChangedEventHandler);
               break;
         }
      }

      bool IRasterImageList.UseDpi
      {
         get { return base.UseDpi; }
         set { base.UseDpi = value;  }
      }

      RalteRex.Size IRasterImageList.ClientSize
      {
         get { return RalteRex.Size.FromSize(base.ClientSize); }
         set { base.ClientSize = value.ToSize(); }
      }

      RalteRex.Point IRasterImageList.Location
      {
         get { return RalteRex.Point.FromPoint(base.Location); }
         set { base.Location = value.ToPoint(); }
      }

      #endregion

      #region "Event Forwarders Implementation of Interface Members"
      //make an event for each event we need 
      private BorderStyleChangedDelegate m_OnBorderStyleChangedEvent;
      public event BorderStyleChangedDelegate OnBorderStyleChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnBorderStyleChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnBorderStyleChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyBorderStyleChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnBorderStyleChangedEvent != null) m_OnBorderStyleChangedEvent();
      }

      //make an event for each event we need 
      private DoubleBufferChangedDelegate m_OnDoubleBufferChangedEvent;
      public event DoubleBufferChangedDelegate OnDoubleBufferChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnDoubleBufferChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnDoubleBufferChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyDoubleBufferChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnDoubleBufferChangedEvent != null) m_OnDoubleBufferChangedEvent();
      }

      //make an event for each event we need 
      private ImageListPaintPropertiesChangedDelegate m_OnPaintPropertiesChangedEvent;
      public event ImageListPaintPropertiesChangedDelegate OnPaintPropertiesChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnPaintPropertiesChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnPaintPropertiesChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyPaintPropertiesChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnPaintPropertiesChangedEvent != null) m_OnPaintPropertiesChangedEvent();
      }

      //make an event for each event we need 
      private PaintBackgroundDelegate m_OnPaintBackgroundEvent;
      public event PaintBackgroundDelegate OnPaintBackground
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnPaintBackgroundEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnPaintBackgroundEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyPaintBackgroundEventHandler(object sender, System.Windows.Forms.PaintEventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnPaintBackgroundEvent != null)
         {
            int nDC = e.Graphics.GetHdc().ToInt32();
            m_OnPaintBackgroundEvent(RalteRex.Rectangle.FromRectangle(e.ClipRectangle), nDC);
            e.Graphics.ReleaseHdc();
         }
      }

      //make an event for each event we need 
      private DrawItemDelegate m_OnDrawItemEvent;
      public event DrawItemDelegate OnDrawItem
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnDrawItemEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnDrawItemEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyDrawItemEventHandler(object sender, Leadtools.WinForms.RasterImageListDrawItemEventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnDrawItemEvent != null)
         {
            int nDC = e.Graphics.GetHdc().ToInt32();
            m_OnDrawItemEvent(nDC, new RasterImageListItem(e.Item));
            e.Graphics.ReleaseHdc();
         }
      }

      //make an event for each event we need 
      private SelectedIndexChangedDelegate m_OnSelectedIndexChangedEvent;
      public event SelectedIndexChangedDelegate OnSelectedIndexChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnSelectedIndexChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnSelectedIndexChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MySelectedIndexChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnSelectedIndexChangedEvent != null) m_OnSelectedIndexChangedEvent();
      }

      //make an event for each event we need 
      private ItemSizeChangedDelegate m_OnItemSizeChangedEvent;
      public event ItemSizeChangedDelegate OnItemSizeChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemSizeChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemSizeChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemSizeChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemSizeChangedEvent != null) m_OnItemSizeChangedEvent();
      }

      //make an event for each event we need 
      private ItemImageSizeChangedDelegate m_OnItemImageSizeChangedEvent;
      public event ItemImageSizeChangedDelegate OnItemImageSizeChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemImageSizeChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemImageSizeChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemImageSizeChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemImageSizeChangedEvent != null) m_OnItemImageSizeChangedEvent();
      }

      //make an event for each event we need 
      private ItemImageBorderStyleChangedDelegate m_OnItemImageBorderStyleChangedEvent;
      public event ItemImageBorderStyleChangedDelegate OnItemImageBorderStyleChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemImageBorderStyleChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemImageBorderStyleChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemImageBorderStyleChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemImageBorderStyleChangedEvent != null) m_OnItemImageBorderStyleChangedEvent();
      }

      //make an event for each event we need 
      private ItemBorderStyleChangedDelegate m_OnItemBorderStyleChangedEvent;
      public event ItemBorderStyleChangedDelegate OnItemBorderStyleChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemBorderStyleChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemBorderStyleChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemBorderStyleChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemBorderStyleChangedEvent != null) m_OnItemBorderStyleChangedEvent();
      }

      //make an event for each event we need 
      private ItemSpacingSizeChangedDelegate m_OnItemSpacingSizeChangedEvent;
      public event ItemSpacingSizeChangedDelegate OnItemSpacingSizeChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemSpacingSizeChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemSpacingSizeChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemSpacingSizeChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemSpacingSizeChangedEvent != null) m_OnItemSpacingSizeChangedEvent();
      }

      //make an event for each event we need 
      private ItemForeColorChangedDelegate m_OnItemForeColorChangedEvent;
      public event ItemForeColorChangedDelegate OnItemForeColorChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemForeColorChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemForeColorChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemForeColorChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemForeColorChangedEvent != null) m_OnItemForeColorChangedEvent();
      }

      //make an event for each event we need 
      private ItemSelectedForeColorChangedDelegate m_OnItemSelectedForeColorChangedEvent;
      public event ItemSelectedForeColorChangedDelegate OnItemSelectedForeColorChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemSelectedForeColorChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemSelectedForeColorChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemSelectedForeColorChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemSelectedForeColorChangedEvent != null) m_OnItemSelectedForeColorChangedEvent();
      }

      //make an event for each event we need 
      private ItemBackColorChangedDelegate m_OnItemBackColorChangedEvent;
      public event ItemBackColorChangedDelegate OnItemBackColorChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemBackColorChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemBackColorChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemBackColorChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemBackColorChangedEvent != null) m_OnItemBackColorChangedEvent();
      }

      //make an event for each event we need 
      private ItemSelectedBackColorChangedDelegate m_OnItemSelectedBackColorChangedEvent;
      public event ItemSelectedBackColorChangedDelegate OnItemSelectedBackColorChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnItemSelectedBackColorChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnItemSelectedBackColorChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyItemSelectedBackColorChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnItemSelectedBackColorChangedEvent != null) m_OnItemSelectedBackColorChangedEvent();
      }

      //make an event for each event we need 
      private SelectUserImageChangedDelegate m_OnSelectUserImageChangedEvent;
      public event SelectUserImageChangedDelegate OnSelectUserImageChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnSelectUserImageChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnSelectUserImageChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MySelectUserImageChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnSelectUserImageChangedEvent != null) m_OnSelectUserImageChangedEvent();
      }

      //make an event for each event we need 
      private SelectionModeChangedDelegate m_OnSelectionModeChangedEvent;
      public event SelectionModeChangedDelegate OnSelectionModeChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnSelectionModeChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnSelectionModeChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MySelectionModeChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnSelectionModeChangedEvent != null) m_OnSelectionModeChangedEvent();
      }

      //make an event for each event we need 
      private EnableRubberBandSelectionChangedDelegate m_OnEnableRubberBandSelectionChangedEvent;
      public event EnableRubberBandSelectionChangedDelegate OnEnableRubberBandSelectionChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnEnableRubberBandSelectionChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnEnableRubberBandSelectionChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyEnableRubberBandSelectionChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnEnableRubberBandSelectionChangedEvent != null) m_OnEnableRubberBandSelectionChangedEvent();
      }

      //make an event for each event we need 
      private AutoDeselectItemsChangedDelegate m_OnAutoDeselectItemsChangedEvent;
      public event AutoDeselectItemsChangedDelegate OnAutoDeselectItemsChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnAutoDeselectItemsChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnAutoDeselectItemsChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyAutoDeselectItemsChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnAutoDeselectItemsChangedEvent != null) m_OnAutoDeselectItemsChangedEvent();
      }

      //make an event for each event we need 
      private ViewStyleChangedDelegate m_OnViewStyleChangedEvent;
      public event ViewStyleChangedDelegate OnViewStyleChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnViewStyleChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnViewStyleChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyViewStyleChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnViewStyleChangedEvent != null) m_OnViewStyleChangedEvent();
      }

      //make an event for each event we need 
      private ShowItemTextChangedDelegate m_OnShowItemTextChangedEvent;
      public event ShowItemTextChangedDelegate OnShowItemTextChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnShowItemTextChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnShowItemTextChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyShowItemTextChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnShowItemTextChangedEvent != null) m_OnShowItemTextChangedEvent();
      }

      //make an event for each event we need 
      private ScrollStyleChangedDelegate m_OnScrollStyleChangedEvent;
      public event ScrollStyleChangedDelegate OnScrollStyleChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnScrollStyleChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnScrollStyleChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyScrollStyleChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnScrollStyleChangedEvent != null) m_OnScrollStyleChangedEvent();
      }

      //make an event for each event we need 
      private AutoDisposeImagesChangedDelegate m_OnAutoDisposeImagesChangedEvent;
      public event AutoDisposeImagesChangedDelegate OnAutoDisposeImagesChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnAutoDisposeImagesChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnAutoDisposeImagesChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyAutoDisposeImagesChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnAutoDisposeImagesChangedEvent != null) m_OnAutoDisposeImagesChangedEvent();
      }

      //make an event for each event we need 
      private ScrollDelegate m_OnScrollEvent;
      public event ScrollDelegate OnScroll
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnScrollEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnScrollEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyScrollEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnScrollEvent != null) m_OnScrollEvent();
      }

      //make an event for each event we need 
      private EnableKeyboardChangedDelegate m_OnEnableKeyboardChangedEvent;
      public event EnableKeyboardChangedDelegate OnEnableKeyboardChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnEnableKeyboardChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnEnableKeyboardChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MyEnableKeyboardChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnEnableKeyboardChangedEvent != null) m_OnEnableKeyboardChangedEvent();
      }

      //make an event for each event we need 
      private SorterChangedDelegate m_OnSorterChangedEvent;
      public event SorterChangedDelegate OnSorterChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnSorterChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnSorterChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MySorterChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnSorterChangedEvent != null) m_OnSorterChangedEvent();
      }

      //make an event for each event we need 
      private SortingChangedDelegate m_OnSortingChangedEvent;
      public event SortingChangedDelegate OnSortingChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add { m_OnSortingChangedEvent += value; }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove { m_OnSortingChangedEvent -= value; }
      }

      //dummy (place holder) event handlers for the required events. 
      //These call the actual events for the client to handle. 
      private void MySortingChangedEventHandler(object sender, System.EventArgs e)
      {
         // if client code attached, call it. 
         if (m_OnSortingChangedEvent != null) m_OnSortingChangedEvent();
      }
      #endregion

      #region ControlLayout Members

      void IRasterImageList.SuspendLayout()
      {
         base.SuspendLayout();
      }

      void IRasterImageList.ResumeLayout()
      {
         base.ResumeLayout();
      }

      RalteRex.Cursor IRasterImageList.Cursor
      {
         get { return new RalteRex.Cursor(base.Cursor); }
         set { base.Cursor = (System.Windows.Forms.Cursor)value.TheObject; }
      }

      RalteRex.RasterColor IRasterImageList.BackColor
      {
         get { return RalteRex.RasterColor.FromColor(base.BackColor); }
         set { base.BackColor = value.ToColor(); }
      }

      #endregion
   }
}
