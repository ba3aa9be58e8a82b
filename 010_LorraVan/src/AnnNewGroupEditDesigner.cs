/*
 * Exposes a new-group edit designer to COM. Start, End and the invalid-rectangle query are
 * forwarded to the wrapped Leadtools.Annotations.AnnNewGroupEditDesigner through its
 * AnnEditDesigner base type. The AnnRectangleEditDesigner property hands out a rectangle edit
 * designer wrapper over the same object.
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
   [Guid("0165101B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnNewGroupEdtDes")]
   public class AnnNewGroupEditDesigner
      :ObjectSafety
      ,IAnnNewGroupEditDesigner
   {
      private Leadtools.Annotations.AnnNewGroupEditDesigner _theObject;
      public AnnNewGroupEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnNewGroupEditDesigner();
      }
      internal AnnNewGroupEditDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnNewGroupEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnNewGroupEditDesigner)value;
         }
      }

      #region IAnnNewGroupEditDesigner Members

      /// <summary>
      /// Asks the designer on every read and converts the result with
      /// RalteRex.Rectangle.FromRectangle.
      /// </summary>
      RalteRex.Rectangle IAnnNewGroupEditDesigner.EditObjectInvalidRectangle
      {
         get
         {
            return(RalteRex.Rectangle.FromRectangle(((Leadtools.Annotations.AnnEditDesigner)_theObject).EditObjectInvalidRectangle));
         }
      }

      /// <summary>
      /// Start and End are both reached through the AnnEditDesigner base type.
      /// </summary>
      void IAnnNewGroupEditDesigner.Start()
      {
         ((Leadtools.Annotations.AnnEditDesigner)_theObject).Start();
      }

      void IAnnNewGroupEditDesigner.End()
      {
         ((Leadtools.Annotations.AnnEditDesigner)_theObject).End();
      }

      /// <summary>
      /// Each read builds a new wrapper whose constructor casts this object to the rectangle edit
      /// designer type, which throws InvalidCastException if the type does not derive from it.
      /// </summary>
      IAnnRectangleEditDesigner IAnnNewGroupEditDesigner.AnnRectangleEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnRectangleEditDesigner(this.TheObject);
         }
      }

      #endregion
   }
}
