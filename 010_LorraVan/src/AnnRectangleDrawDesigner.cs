/*
 * Exposes a Leadtools rectangle draw designer to COM clients. Each mouse method receives the parts
 * of a mouse event as separate values, rebuilds a WinForms MouseEventArgs from them, and returns
 * the library's bool result. A COM host therefore drives drawing by passing its mouse events
 * through these methods. The AnnDrawDesigner property gives access to the same object as a general
 * draw designer.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace LorraVan
{
   /// <summary>
   /// Designer for drawing <see cref="AnnObject"/> that has rectangle bounding box.
   /// </summary>
   [
   ComVisible(true),
   ProgId("JalraVia.AnnRectDrwDes"),
   Guid("01651013-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnRectangleDrawDesigner : RalteRex.ObjectSafety, IAnnRectangleDrawDesigner
   {
      /// <summary>
      /// The parameterless constructor creates this object, or the internal constructor supplies
      /// it, casting the argument and throwing InvalidCastException if it is another type.
      /// </summary>
      private Leadtools.Annotations.AnnRectangleDrawDesigner _theObject;


      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnRectangleDrawDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnRectangleDrawDesigner();
      }

      internal AnnRectangleDrawDesigner(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnRectangleDrawDesigner)theObject;
      }

      /// <summary>
      /// Gets/Sets the underlying object.
      /// </summary>
      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnRectangleDrawDesigner)value; }
      }

      #region IAnnRectangleDrawDesigner Members

      bool IAnnRectangleDrawDesigner.MouseDown(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         // delta moves to the last position of the MouseEventArgs constructor, after x and y.
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseDown(eventArgs);
      }

      bool IAnnRectangleDrawDesigner.MouseMove(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseMove(eventArgs);
      }

      bool IAnnRectangleDrawDesigner.MouseUp(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseUp(eventArgs);
      }

      IAnnDrawDesigner IAnnRectangleDrawDesigner.AnnDrawDesigner
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The same library object is wrapped as an AnnDrawDesigner, which gives access to the
            // base designer members. Null is returned when nothing is wrapped.
            return new AnnDrawDesigner(this.TheObject);
         }
      }

      #endregion
   }
}
