/*
 * Exposes a rectangle edit designer to COM, forwarding control-point queries to the wrapped
 * Leadtools.Annotations.AnnRectangleEditDesigner through its AnnEditDesigner base. Control-point
 * locations are read in two steps. GetControlPointsLocation stores the library array in a private
 * field, and ControlPointsLocation and ControlPointsLocationCount read that stored array. Values
 * therefore stay as of the last fetch. Before the first fetch they are null and 0.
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
   [Guid("0165101F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnRectEdtDes")]
   public class AnnRectangleEditDesigner
      : ObjectSafety
      , IAnnRectangleEditDesigner
   {
      private Leadtools.Annotations.AnnRectangleEditDesigner _theObject;
      public AnnRectangleEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnRectangleEditDesigner();
      }
      internal AnnRectangleEditDesigner(
         object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnRectangleEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnRectangleEditDesigner)value;
         }
      }

      #region IAnnRectangleEditDesigner Members

      /// <summary>
      /// Asked of the designer on each read, independent of the stored locations.
      /// </summary>
      int IAnnRectangleEditDesigner.ControlPointCount
      {
         get
         {
            return ((Leadtools.Annotations.AnnEditDesigner)_theObject).ControlPointCount;
         }
      }

      /// <summary>
      /// Overwrites the stored locations with what the designer returns now.
      /// </summary>
      void IAnnRectangleEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = ((Leadtools.Annotations.AnnEditDesigner)_theObject).GetControlPointsLocation();
      }

      /// <summary>
      /// Wraps the stored array in a new AnnPointIndexProperty. An ArgumentException is rethrown as
      /// a fresh one carrying only the message, so its stack trace is not preserved.
      /// </summary>
      IAnnPointIndexProperty IAnnRectangleEditDesigner.ControlPointsLocation
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
               {
                  return null;
               }
               return new AnnPointIndexProperty(_controlPointsLocation);
            }
            catch (ArgumentException exp)
            {
               throw new ArgumentException(exp.Message);
            }
         }
      }

      /// <summary>
      /// Returns the stored array's length, for example 8 after a fetch that returned eight points;
      /// it does not ask the designer again.
      /// </summary>
      int IAnnRectangleEditDesigner.ControlPointsLocationCount
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
                  return 0;

               return (_controlPointsLocation.Length);
            }
            catch (ArgumentException exp)
            {
               throw new ArgumentException(exp.Message);
            }
         }
      }

      /// <summary>
      /// The new AnnEditDesigner stores this same object, so edits through it reach this designer.
      /// </summary>
      IAnnEditDesigner IAnnRectangleEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnEditDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Result of the last GetControlPointsLocation call; null until the first call.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
      
   }
}
