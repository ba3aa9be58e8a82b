/*
 * Exposes a Leadtools edit designer, which edits an annotation object through control points, to
 * COM clients, and relays the library's Edit event to them as OnEdit. Mouse input arrives as
 * separate values and is rebuilt into WinForms MouseEventArgs before it is forwarded. Properties
 * unwrap incoming wrappers through TheObject and wrap library results in new wrapper instances,
 * turning null into null in both directions. The event is opt-in: EnableEvent subscribes a handler
 * on the library object and DisableEvent removes it. GetControlPointsLocation must run before
 * ControlPointsLocation and ControlPointsLocationCount can report anything other than null and 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorraVan
{
   /// <summary>
   /// ComSourceInterfaces exposes OnEdit to COM clients as an event of IAnnEditDesignerEvents.
   /// </summary>
   [
   ComVisible(true),
   ProgId("JalraVia.AnnEdtDes"),
   Guid("01651017-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComSourceInterfaces(typeof(IAnnEditDesignerEvents)),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnEditDesigner : RalteRex.ObjectSafety, IAnnEditDesigner
   {
      /// <summary>
      /// The parameterless constructor leaves this unset, so it has to be assigned through the
      /// internal TheObject setter before any member is used.
      /// </summary>
      private Leadtools.Annotations.AnnEditDesigner _theObject;
      /// <summary>
      /// Snapshot from GetControlPointsLocation, which ControlPointsLocation and
      /// ControlPointsLocationCount read.
      /// </summary>
      Leadtools.Annotations.AnnPoint[] _controlPointsLocation;

      /// <summary>
      /// OnEdit event.
      /// </summary>
      public event EditDelegate OnEdit;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnEditDesigner()
      {
      }

      internal AnnEditDesigner(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnEditDesigner)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnEditDesigner)value; }
      }

      #region IAnnEditDesigner Members

      bool IAnnEditDesigner.MaintainAspectRatio
      {
         get { return _theObject.MaintainAspectRatio; }
         set { _theObject.MaintainAspectRatio = value; }
      }

      IAnnControlPointIndexProperty IAnnEditDesigner.ControlPoints
      {
         get
         {
            if (_theObject.ControlPoints == null)
               return null;

            // Each get builds a new index-property wrapper over the library's control point
            // collection.
            return new AnnControlPointIndexProperty(_theObject.ControlPoints);
         }
      }

      /// <summary>
      /// A missing rotate-center point comes back as null, and setting null clears it on the
      /// library object. RotateGripperControlPoint follows the same rule.
      /// </summary>
      AnnControlPoint IAnnEditDesigner.RotateCenterControlPoint
      {
         get
         {
            if (_theObject.RotateCenterControlPoint == null)
               return null;
            return new AnnControlPoint(_theObject.RotateCenterControlPoint);
         }
         set
         {
            _theObject.RotateCenterControlPoint = value == null ? null : (Leadtools.Annotations.AnnControlPoint)value.TheObject;
         }
      }
      AnnControlPoint IAnnEditDesigner.RotateGripperControlPoint
      {
         get
         {
            if (_theObject.RotateGripperControlPoint == null)
               return null;
            return new AnnControlPoint(_theObject.RotateGripperControlPoint);
         }

         set
         {
            _theObject.RotateGripperControlPoint = value == null ? null : (Leadtools.Annotations.AnnControlPoint)value.TheObject;
         }
      }

      bool IAnnEditDesigner.UseRotateControlPoints
      {
         get { return _theObject.UseRotateControlPoints; }
         set { _theObject.UseRotateControlPoints = value; }
      }

      int IAnnEditDesigner.ControlPointsHitTestBuffer
      {
         get { return _theObject.ControlPointsHitTestBuffer; }
         set { _theObject.ControlPointsHitTestBuffer = value; }
      }

      int IAnnEditDesigner.HitTestBuffer
      {
         get { return _theObject.HitTestBuffer; }
         set { _theObject.HitTestBuffer = value; }
      }

      AnnPen IAnnEditDesigner.FramePen
      {
         // FramePen, RotateLinePen and EditObject follow one pattern. The getter wraps the library
         // value in a new wrapper or returns null, and the setter unwraps through TheObject or
         // passes null.
         get { if (_theObject.FramePen == null) return null; return new AnnPen(_theObject.FramePen); }
         set { _theObject.FramePen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
      }

      AnnPen IAnnEditDesigner.RotateLinePen
      {
         get { if (_theObject.RotateLinePen == null) return null; return new AnnPen(_theObject.RotateLinePen); }
         set { _theObject.RotateLinePen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
      }

      AnnObject IAnnEditDesigner.EditObject
      {
         get { if (_theObject.EditObject == null) return null; return new AnnObject(_theObject.EditObject); }
         set { _theObject.EditObject = value == null ? null : (Leadtools.Annotations.AnnObject)value.TheObject; }
      }

      int IAnnEditDesigner.ControlPointIndex
      {
         get { return _theObject.ControlPointIndex; }
      }

      AnnEditDesignerOperation IAnnEditDesigner.Operation
      {
         // The library's operation enum is cast by numeric value to the COM-side
         // AnnEditDesignerOperation.
         get { return (LorraVan.AnnEditDesignerOperation)_theObject.Operation; }
      }

      string IAnnEditDesigner.HitTestObject
      {
         // The hit-test object is handed to COM as its ToString text.
         get { return _theObject.HitTestObject.ToString(); }
         // A null string is ignored, so the previous hit-test object stays. Any other string is
         // stored as given.
         set { if (value != null) _theObject.HitTestObject = value; }
      }

      bool IAnnEditDesigner.Rotate
      {
         get { return _theObject.Rotate; }
         set { _theObject.Rotate = value; }
      }

      Keys IAnnEditDesigner.RotateModifierKey
      {
         get { return _theObject.RotateModifierKey; }
         set { _theObject.RotateModifierKey = value; }
      }

      bool IAnnEditDesigner.HasStarted
      {
         get { return _theObject.HasStarted; }
      }

      RalteRex.Rectangle IAnnEditDesigner.EditObjectInvalidRectangle
      {
         get { return RalteRex.Rectangle.FromRectangle(_theObject.EditObjectInvalidRectangle); }
      }

      int IAnnEditDesigner.ControlPointCount
      {
         // Reading returns the count of the library's control point collection.
         get { return _theObject.ControlPoints.Count; }
         set
         {
            // Setting rebuilds the collection as that many null entries. For example, 3 gives
            // three null slots, and 0 or a negative value leaves it empty.
            _theObject.ControlPoints.Clear();
            for (int i = 0; i < value; i++)
            {
               _theObject.ControlPoints.Add(null);
            }
         }
      }

      AnnPoint IAnnEditDesigner.RotateCenterControlPointLocation
      {
         get { return new AnnPoint(_theObject.RotateCenterControlPointLocation); }
      }

      AnnPoint IAnnEditDesigner.RotateGripperControlPointLocation
      {
         get { return new AnnPoint(_theObject.RotateGripperControlPointLocation); }
      }

      void IAnnEditDesigner.Cancel()
      {
         _theObject.Cancel();
      }

      void IAnnEditDesigner.Start()
      {
         _theObject.Start();
      }

      void IAnnEditDesigner.End()
      {
         _theObject.End();
      }

      void IAnnEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = _theObject.GetControlPointsLocation();
      }

      bool IAnnEditDesigner.MouseDown(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         // The MouseEventArgs constructor takes delta last, so the COM parameter order (button,
         // clicks, delta) is rearranged here. The returned bool is the library's result.
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseDown(eventArgs);
      }

      bool IAnnEditDesigner.MouseMove(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseMove(eventArgs);
      }

      bool IAnnEditDesigner.MouseUp(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseUp(eventArgs);
      }

      bool IAnnEditDesigner.DoubleClick()
      {
         EventArgs e = new EventArgs();
         // The library's DoubleClick needs an EventArgs, so an empty one is passed.
         return _theObject.DoubleClick(e);
      }

      void MyEditEventHandler(object sender, Leadtools.Annotations.AnnEditDesignerEventArgs e)
      {
         // With no OnEdit subscriber, the library's event arguments are left untouched.
         if (OnEdit != null)
         {
            // Cancel is copied into a local because a property cannot be passed by ref. After the
            // COM handler runs, its choice is written back so the library sees it.
            bool cancel = e.Cancel;

            // Each event wraps e.Object in a new AnnObject and casts the operation and status
            // enums by numeric value.
            OnEdit(
            new AnnObject(e.Object), (AnnEditDesignerOperation)e.Operation, e.MoveControlPointIndex, (AnnDesignerOperationStatus)e.OperationStatus, e.HitTestObject.ToString(), ref cancel);

            e.Cancel = cancel;


         }
      }

      void IAnnEditDesigner.EnableEvent(AnnEditDesignerEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case AnnEditDesignerEventsIDs.OnEdit:
               // Each call adds another subscription, so enabling twice makes MyEditEventHandler
               // run twice for each edit.
               _theObject.Edit += new EventHandler<Leadtools.Annotations.AnnEditDesignerEventArgs>(MyEditEventHandler);
               break;
         }
      }




      void IAnnEditDesigner.DisableEvent(AnnEditDesignerEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case AnnEditDesignerEventsIDs.OnEdit:
               // A new delegate for the same method on this instance compares equal to the one
               // that was added, so removal works. Each call removes one subscription.
               _theObject.Edit -= new EventHandler<Leadtools.Annotations.AnnEditDesignerEventArgs>(MyEditEventHandler);
               break;
         }
      }


      IAnnPointIndexProperty IAnnEditDesigner.ControlPointsLocation
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
                  return null;

               // An ArgumentException raised while wrapping is rethrown with only its message.
               return new AnnPointIndexProperty(_controlPointsLocation);
            }
            catch (System.ArgumentException ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }

      int IAnnEditDesigner.ControlPointsLocationCount
      {
         get
         {
            try
            {
               // Counts the snapshot, giving 0 before GetControlPointsLocation has run.
               return _controlPointsLocation == null ? 0 : _controlPointsLocation.Length;
            }
            catch (System.ArgumentException ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }

      IAnnDesigner IAnnEditDesigner.AnnDesigner
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // Passes the same library object to an AnnDesigner wrapper, the next step up the
            // interface chain.
            return new AnnDesigner(this.TheObject);
         }
      }

      #endregion
   }
}
