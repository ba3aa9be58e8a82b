/*
 * Exposes a button run designer to COM by forwarding start, cancel and mouse input to the wrapped
 * Leadtools.Annotations.AnnButtonRunDesigner. Mouse calls arrive as separate button, click, wheel
 * and coordinate values. Each is rebuilt into a WinForms MouseEventArgs and passed on through the
 * AnnDesigner base type, and the designer's bool reply is returned as is. The AnnRunDesigner
 * property gives a second wrapper over the same object for the run-designer interface.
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
   [Guid("01651026-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnButtonRunDes")]
   public class AnnButtonRunDesigner
      :ObjectSafety
      ,IAnnButtonRunDesigner
   {
      /// <summary>
      /// The library designer all calls go to, created by the public constructor or supplied to the
      /// internal one.
      /// </summary>
      private Leadtools.Annotations.AnnButtonRunDesigner _theObject;
      public AnnButtonRunDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnButtonRunDesigner();
      }
      internal AnnButtonRunDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnButtonRunDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnButtonRunDesigner)value;
         }
      }
      #region IAnnButtonRunDesigner Members

      /// <summary>
      /// Start is reached through the AnnRunDesigner base type.
      /// </summary>
      void IAnnButtonRunDesigner.Start()
      {
         ((Leadtools.Annotations.AnnRunDesigner)_theObject).Start();
      }

      /// <summary>
      /// MouseEventArgs takes its values in the order button, clicks, x, y, delta, so the wheel
      /// delta goes last. The position comes from x and y.
      /// </summary>
      bool IAnnButtonRunDesigner.MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs mouseEventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return ((Leadtools.Annotations.AnnDesigner)_theObject).MouseDown(mouseEventArgs);
      }

      /// <summary>
      /// Built the same way as MouseDown, then sent to the designer's move handling.
      /// </summary>
      bool IAnnButtonRunDesigner.MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs mouseEventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return ((Leadtools.Annotations.AnnDesigner)_theObject).MouseMove(mouseEventArgs);
      }

      /// <summary>
      /// Built the same way as MouseDown, then sent to the designer's button-release handling.
      /// </summary>
      bool IAnnButtonRunDesigner.MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y)
      {
         MouseEventArgs mouseEventArgs = new MouseEventArgs(button, clicks, x, y, delta);
         return ((Leadtools.Annotations.AnnDesigner)_theObject).MouseUp(mouseEventArgs);
      }

      /// <summary>
      /// Cancel is reached through the AnnDesigner base type.
      /// </summary>
      void IAnnButtonRunDesigner.Cancel()
      {
         ((Leadtools.Annotations.AnnDesigner)_theObject).Cancel();
      }

      /// <summary>
      /// The new AnnRunDesigner stores this same object, so both wrappers act on one designer;
      /// returns null only when no object is held.
      /// </summary>
      IAnnRunDesigner IAnnButtonRunDesigner.AnnRunDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnRunDesigner(this.TheObject);
         }
      }
      #endregion
   }
}
