/*
 * Exposes a run designer to COM and raises its run notification as the COM event OnRun, whose
 * source interface is IAnnRunDesignerEvents. Start, End, Cancel, mouse and double-click calls go
 * straight to the wrapped Leadtools.Annotations.AnnRunDesigner, with mouse values rebuilt into
 * WinForms MouseEventArgs. The library's Run event is not connected when the wrapper is created.
 * EnableEvent attaches MyRunEventHandler and DisableEvent detaches it. The handler turns each
 * library event into an OnRun call, copying the cancel flag out to the listener and back again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using RalteRex;
using InteropWinForms = SytaRio;

namespace LorraVan
{
   [Guid("01651028-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ComSourceInterfaces(typeof(IAnnRunDesignerEvents))]
   [ProgId("JalraVia.AnnRunDes")]
   public class AnnRunDesigner
      :ObjectSafety
      ,IAnnRunDesigner
   {
      /// <summary>
      /// The library designer every member acts on and whose Run event is attached or detached.
      /// </summary>
      private Leadtools.Annotations.AnnRunDesigner _theObject;
      public AnnRunDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnRunDesigner();
      }
      internal AnnRunDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnRunDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnRunDesigner)value;
         }
      }

      /// <summary>
      /// Raised only while the library Run event is attached through EnableEvent, and only when at
      /// least one listener is present.
      /// </summary>
      public event RunDelegate OnRun;

      #region IAnnRunDesigner Members
      #region stuff inherited from Leadtools.Annotations.AnnDesigner
      void IAnnRunDesigner.Cancel()
      {
         ((Leadtools.Annotations.AnnDesigner)_theObject).Cancel();
      }
      #endregion stuff inherited from Leadtools.Annotations.AnnDesigner


      /// <summary>
      /// Read and written directly on the library designer; this wrapper applies no range check.
      /// </summary>
      int IAnnRunDesigner.HitTestBuffer
      {
         get
         {
            return _theObject.HitTestBuffer;
         }
         set
         {
            _theObject.HitTestBuffer = value;
         }
      }

      /// <summary>
      /// The getter wraps a non-null object in a new AnnObject on each read; the setter unwraps the
      /// given wrapper, and null clears the object.
      /// </summary>
      AnnObject IAnnRunDesigner.Object
      {
         get
         {
            if (_theObject.Object == null) return null;
            return new AnnObject(_theObject.Object);
         }
         set
         {
            _theObject.Object = (value == null) ? null : (Leadtools.Annotations.AnnObject)value.TheObject;
         }
      }

      bool IAnnRunDesigner.HasStarted
      {
         get
         {
            return _theObject.HasStarted;
         }
      }

      void IAnnRunDesigner.Start()
      {
         _theObject.Start();
      }

      void IAnnRunDesigner.End()
      {
         _theObject.End();
      }

      /// <summary>
      /// MouseEventArgs takes button, clicks, x, y, delta in that order, so the wheel delta goes
      /// last. The position comes from x and y.
      /// </summary>
      bool IAnnRunDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs mouseEventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return ((Leadtools.Annotations.AnnDesigner)_theObject).MouseDown(mouseEventArgs);
      }

      bool IAnnRunDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs mouseEventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return ((Leadtools.Annotations.AnnDesigner)_theObject).MouseMove(mouseEventArgs);
      }

      bool IAnnRunDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs mouseEventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return ((Leadtools.Annotations.AnnDesigner)_theObject).MouseUp(mouseEventArgs);
      }

      /// <summary>
      /// The double-click carries no data here, so an empty EventArgs is passed.
      /// </summary>
      bool IAnnRunDesigner.DoubleClick()
      {
         EventArgs eventArgs = new EventArgs();
         return ((Leadtools.Annotations.AnnDesigner)_theObject).DoubleClick(eventArgs);
      }

      /// <summary>
      /// Only OnRun is handled; any other ID does nothing. Calling this twice attaches the handler
      /// twice, so each library Run then raises OnRun twice, and each attachment needs its own
      /// DisableEvent.
      /// </summary>
      void IAnnRunDesigner.EnableEvent(AnnRunDesignerEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case AnnRunDesignerEventsIDs.OnRun:
               _theObject.Run += new EventHandler<Leadtools.Annotations.AnnRunDesignerEventArgs>(this.MyRunEventHandler);
               break;
         }
      }

      /// <summary>
      /// Delegate removal matches on target and method, so this newly built delegate removes one
      /// earlier attachment. If none is attached, nothing changes.
      /// </summary>
      void IAnnRunDesigner.DisableEvent(AnnRunDesignerEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case AnnRunDesignerEventsIDs.OnRun:
               _theObject.Run -= new EventHandler<Leadtools.Annotations.AnnRunDesignerEventArgs>(this.MyRunEventHandler);
               break;
         }
      }

      /// <summary>
      /// Each read builds a new AnnDesigner wrapper over this same object.
      /// </summary>
      IAnnDesigner IAnnRunDesigner.AnnDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Relays one library Run event to OnRun listeners, wrapping the event's object in a new
      /// AnnObject and casting the status to AnnDesignerOperationStatus by value.
      /// </summary>
      private void MyRunEventHandler(
         object sender,
         Leadtools.Annotations.AnnRunDesignerEventArgs e)
      {
         // With no listener, nothing is raised and e.Cancel keeps the library's value.
         if (OnRun != null)
         {
            // A property cannot be passed by ref, so the flag goes through a local. For example,
            // if a listener sets cancel to true, true is written back to e.Cancel after the call.
            bool cancel = (bool)e.Cancel;

            OnRun(
               new AnnObject(e.Object),
               (AnnDesignerOperationStatus)e.OperationStatus,
               ref cancel);
            e.Cancel = cancel;
         }
      }
   }
}
