/*
 * Exposes a Leadtools.Annotations.AnnTextRollupRunDesigner to COM callers through
 * IAnnTextRollupRunDesigner. The public constructor creates a new library object, and the internal
 * one wraps an existing object. The only interface member returns a run-designer wrapper over that
 * same object, through which start, mouse and run-event calls are made.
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
   [Guid("01651029-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnTxtRolupRunDes")]
   public class AnnTextRollupRunDesigner
      :ObjectSafety
      ,IAnnTextRollupRunDesigner
   {
      /// <summary>
      /// The library object; casting a non-null value of any other type throws
      /// InvalidCastException.
      /// </summary>
      private Leadtools.Annotations.AnnTextRollupRunDesigner _theObject;
      public AnnTextRollupRunDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnTextRollupRunDesigner();
      }
      internal AnnTextRollupRunDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnTextRollupRunDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnTextRollupRunDesigner)value;
         }
      }
      #region IAnnTextRollupRunDesigner Members

      /// <summary>
      /// Each read builds a new AnnRunDesigner that stores this object, so its events and calls act
      /// on this designer; returns null when no object is held.
      /// </summary>
      IAnnRunDesigner IAnnTextRollupRunDesigner.AnnRunDesigner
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
