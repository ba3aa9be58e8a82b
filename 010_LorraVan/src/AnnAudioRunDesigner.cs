/*
 * Exposes a Leadtools.Annotations.AnnAudioRunDesigner to COM callers through IAnnAudioRunDesigner,
 * under a fixed GUID and ProgId. The library object is held in one private field. The public
 * constructor creates a new library object, while the internal constructor wraps an existing one.
 * The one interface member hands out a run-designer view over that same object.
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
   [Guid("01651025-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnAudioRunDes")]
   public class AnnAudioRunDesigner
      :ObjectSafety
      ,IAnnAudioRunDesigner
   {
      /// <summary>
      /// The library object every member acts on; casting a non-null value of any other type throws
      /// InvalidCastException.
      /// </summary>
      private Leadtools.Annotations.AnnAudioRunDesigner _theObject;
      public AnnAudioRunDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnAudioRunDesigner();
      }
      internal AnnAudioRunDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnAudioRunDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnAudioRunDesigner)value;
         }
      }
      #region IAnnAudioRunDesigner Members

      /// <summary>
      /// Each read builds a new AnnRunDesigner wrapper that stores this same library object, so
      /// calls through either wrapper reach one designer.
      /// </summary>
      IAnnRunDesigner IAnnAudioRunDesigner.AnnRunDesigner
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
