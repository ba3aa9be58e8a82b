/*
 * Exposes a Leadtools text-pointer draw designer to COM clients by forwarding each call to the
 * wrapped library object. DefaultText and Cancel pass straight through. The three mouse methods
 * rebuild a WinForms MouseEventArgs from separate values and return the library's bool result. The
 * AnnDrawDesigner property gives the same object as a general draw designer.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LorraVan
{
   /// <summary>
   /// Designer for drawing <see cref="AnnTextPointerObject"/>.
   /// </summary>
   [
   ComVisible(true),
   ProgId("JalraVia.AnnTxtPtrDrwDes"),
   Guid("01651015-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnTextPointerDrawDesigner : RalteRex.ObjectSafety, IAnnTextPointerDrawDesigner
   {
      /// <summary>
      /// The public constructor sets this to a new library designer. The internal constructor casts
      /// the given object and throws InvalidCastException if it is another type.
      /// </summary>
      private Leadtools.Annotations.AnnTextPointerDrawDesigner _theObject;


      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnTextPointerDrawDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnTextPointerDrawDesigner();
      }

      internal AnnTextPointerDrawDesigner(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnTextPointerDrawDesigner)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnTextPointerDrawDesigner)value; }
      }

      #region IAnnTextPointerDrawDesigner Members

      string IAnnTextPointerDrawDesigner.DefaultText
      {
         get { return _theObject.DefaultText; }
         set { _theObject.DefaultText = value; }
      }

      void IAnnTextPointerDrawDesigner.Cancel()
      {
         _theObject.Cancel();
      }

      bool IAnnTextPointerDrawDesigner.MouseDown(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         // The COM argument order (button, clicks, delta) differs from the MouseEventArgs
         // constructor, which takes delta last. MouseMove and MouseUp rebuild their arguments the
         // same way.
         return _theObject.MouseDown(eventArgs);
      }

      bool IAnnTextPointerDrawDesigner.MouseMove(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseMove(eventArgs);
      }

      bool IAnnTextPointerDrawDesigner.MouseUp(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs eventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return _theObject.MouseUp(eventArgs);
      }

      IAnnDrawDesigner IAnnTextPointerDrawDesigner.AnnDrawDesigner
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // Returns null when nothing is wrapped. Otherwise it returns the same object wrapped
            // as an AnnDrawDesigner, whose constructor casts it to the draw designer type.
            return new AnnDrawDesigner(this.TheObject);
         }
      }

      #endregion
   }
}
