/*
 * Exposes a Leadtools.WinForms.ViewerBorderPadding to COM by forwarding every interface property
 * and Clone to one wrapped instance held in _theObject. Events reach COM clients through
 * IViewerBorderPaddingEvents, but OnChanged fires only after EnableEvent hooks the wrapped
 * object's Changed event; DisableEvent unhooks it.
 */
#pragma warning disable
using System;
using Marshal = System.Runtime.InteropServices.Marshal;

namespace SytaRio {

   [System.Runtime.InteropServices.ComSourceInterfaces(typeof(IViewerBorderPaddingEvents))]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXWinFrms.ViewerBorderPadding")]
   [System.Runtime.InteropServices.Guid("016512D0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class ViewerBorderPadding: RalteRex.ObjectSafety, IViewerBorderPadding
   {
      /// <summary>
      /// All state lives in this wrapped object; the wrapper holds none of its own.
      /// </summary>
      private Leadtools.WinForms.ViewerBorderPadding _theObject;

      public virtual Object TheObject 
      {
         get {
            return (_theObject);
         }
         internal set {
            // The cast throws InvalidCastException for any other type; null passes through.
            _theObject = (Leadtools.WinForms.ViewerBorderPadding)value;
         }
      }

      public ViewerBorderPadding()
      {
         _theObject = new Leadtools.WinForms.ViewerBorderPadding();
      }

      /// <summary>
      /// Wraps an existing instance by reference, so changes through this wrapper change that
      /// instance too; Clone uses it.
      /// </summary>
      internal ViewerBorderPadding(object theObject)
      {
         _theObject = (Leadtools.WinForms.ViewerBorderPadding)theObject;
      }

      /// <summary>
      /// Explicit interface members are reachable only through IViewerBorderPadding, which is what
      /// COM clients see.
      /// </summary>
      float IViewerBorderPadding.Left
      {
         get
         {
            return (_theObject.Left);
         }
         set
         {
            _theObject.Left = value;
         }
      }
      float IViewerBorderPadding.Top
      {
         get
         {
            return (_theObject.Top);
         }
         set
         {
            _theObject.Top = value;
         }
      }
      float IViewerBorderPadding.Right
      {
         get
         {
            return (_theObject.Right);
         }
         set
         {
            _theObject.Right = value;
         }
      }
      float IViewerBorderPadding.Bottom
      {
         get
         {
            return (_theObject.Bottom);
         }
         set
         {
            _theObject.Bottom = value;
         }
      }
      float IViewerBorderPadding.All
      {
         set
         {
            _theObject.All = value;
         }
         get
         {
            return (_theObject.All);
         }
      }
// Methods
      ViewerBorderPadding IViewerBorderPadding.Clone()
      {
         Leadtools.WinForms.ViewerBorderPadding theResult = _theObject.Clone();
         // Returns null instead of wrapping a null clone.
         if (theResult == null)
         {
            return null;
         }
         return new ViewerBorderPadding(theResult);
      }
// Events
      /// <summary>Fired when the padding changes.</summary>
      public event RasterViewerBorderChangedDelegate OnChanged;

      void IViewerBorderPadding.EnableEvent(ViewerBorderPaddingEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case ViewerBorderPaddingEventsIDs.OnChanged:
               // Each call adds one more subscription, so enabling twice makes OnChanged fire
               // twice per change.
               _theObject.Changed += new System.EventHandler(MyViewerBorderPaddingChangedEventHandler);
               break;
         }
      }

      void IViewerBorderPadding.DisableEvent(ViewerBorderPaddingEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case ViewerBorderPaddingEventsIDs.OnChanged:
               // A new delegate of the same method and target compares equal, so this removes one
               // earlier subscription.
               _theObject.Changed -= new System.EventHandler(MyViewerBorderPaddingChangedEventHandler);
               break;
         }
      }

      private void MyViewerBorderPaddingChangedEventHandler(object sender, System.EventArgs e)
      {
         // Skips raising when no COM client has subscribed.
         if (OnChanged != null)
         {
            OnChanged();
         }
      }
   }
}
#pragma warning restore
