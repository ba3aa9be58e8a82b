/*
 * Exposes a Leadtools text draw designer to COM clients. DefaultText and Cancel forward to the
 * wrapped library object. Mouse handling is reached through the AnnRectangleDrawDesigner property,
 * which wraps the same object as a rectangle draw designer.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LorraVan
{
   /// <summary>
   /// Designer for drawing <see cref="AnnTextObject"/>.
   /// </summary>
   [
	ComVisible(true),
   ProgId("JalraVia.AnnTxtDrwDes"),
   Guid("01651014-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnTextDrawDesigner : RalteRex.ObjectSafety, IAnnTextDrawDesigner
   {
      private Leadtools.Annotations.AnnTextDrawDesigner _theObject;


      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnTextDrawDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnTextDrawDesigner();
      }

      internal AnnTextDrawDesigner(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnTextDrawDesigner)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnTextDrawDesigner)value; }
      }

      #region IAnnTextDrawDesigner Members

      string IAnnTextDrawDesigner.DefaultText
      {
         get { return _theObject.DefaultText; }
         set { _theObject.DefaultText = value; }
      }

      void IAnnTextDrawDesigner.Cancel()
      {
         _theObject.Cancel();
      }

      IAnnRectangleDrawDesigner IAnnTextDrawDesigner.AnnRectangleDrawDesigner
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The internal AnnRectangleDrawDesigner constructor casts the object to the rectangle
            // designer type. Null is returned when nothing is wrapped.
            return new AnnRectangleDrawDesigner(this.TheObject);
         }
      }

      #endregion
   }
}
