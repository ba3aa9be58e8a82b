/*
 * Exposes a protractor edit designer to COM, forwarding control-point queries to the wrapped
 * Leadtools.Annotations.AnnProtractorEditDesigner through its AnnEditDesigner base.
 * GetControlPointsLocation copies the current locations into a private field.
 * ControlPointsLocation and ControlPointsLocationCount read only that field, so they report the
 * state at the last fetch. Before any fetch they return null and 0.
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
   [Guid("0165101E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnProtractEdtDes")]
   public class AnnProtractorEditDesigner
      : ObjectSafety
      , IAnnProtractorEditDesigner
   {
      private Leadtools.Annotations.AnnProtractorEditDesigner _theObject;
      public AnnProtractorEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnProtractorEditDesigner();
      }
      internal AnnProtractorEditDesigner(
         object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnProtractorEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnProtractorEditDesigner)value;
         }
      }


      #region IAnnProtractorEditDesigner Members

      /// <summary>
      /// Queried live from the designer on every read.
      /// </summary>
      int IAnnProtractorEditDesigner.ControlPointCount
      {
         get
         {
            return ((Leadtools.Annotations.AnnEditDesigner)_theObject).ControlPointCount;
         }
      }

      /// <summary>
      /// Refreshes the stored array; call it before reading the two location members.
      /// </summary>
      void IAnnProtractorEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = ((Leadtools.Annotations.AnnEditDesigner)_theObject).GetControlPointsLocation();
      }

      /// <summary>
      /// Wraps the stored array in a new AnnPointIndexProperty. An ArgumentException becomes a new
      /// ArgumentException with the same message but without the original stack trace or inner
      /// exception.
      /// </summary>
      IAnnPointIndexProperty IAnnProtractorEditDesigner.ControlPointsLocation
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
      /// Returns the stored array's length, for example 3 after a fetch that returned three points.
      /// </summary>
      int IAnnProtractorEditDesigner.ControlPointsLocationCount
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
      /// Creates a new AnnEditDesigner over this same object on each read.
      /// </summary>
      IAnnEditDesigner IAnnProtractorEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnEditDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Locations saved by the last GetControlPointsLocation call; null until it runs.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
   }
}
