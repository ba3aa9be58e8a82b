/*
 * Exposes a line edit designer to COM, reading control-point data from the wrapped
 * Leadtools.Annotations.AnnLineEditDesigner through its AnnEditDesigner base. Locations are
 * fetched in two steps. GetControlPointsLocation stores the array in a private field, and
 * ControlPointsLocation and ControlPointsLocationCount then read that stored snapshot. Callers
 * must therefore call the method first, and again after the designer changes. Before the first
 * fetch the property returns null and the count returns 0.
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
   [Guid("0165101A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnLineEdtDes")]
   public class AnnLineEditDesigner
      :ObjectSafety
      ,IAnnLineEditDesigner
   {
      private Leadtools.Annotations.AnnLineEditDesigner _theObject;
      public AnnLineEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnLineEditDesigner();
      }
      internal AnnLineEditDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnLineEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnLineEditDesigner)value;
         }
      }

      #region IAnnLineEditDesigner Members

      /// <summary>
      /// Asked of the designer on each read, unlike the location members, which read the stored
      /// snapshot.
      /// </summary>
      int IAnnLineEditDesigner.ControlPointCount
      {
         get
         {
            return ((Leadtools.Annotations.AnnEditDesigner)_theObject).ControlPointCount;
         }
      }

      /// <summary>
      /// Replaces the stored array; nothing else in this class refreshes it.
      /// </summary>
      void IAnnLineEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = ((Leadtools.Annotations.AnnEditDesigner)_theObject).GetControlPointsLocation();
      }

      /// <summary>
      /// Wraps the stored array in a new AnnPointIndexProperty. An ArgumentException from that is
      /// rethrown as a new ArgumentException with only the message, so the original stack trace and
      /// inner exception are not carried.
      /// </summary>
      IAnnPointIndexProperty IAnnLineEditDesigner.ControlPointsLocation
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
      /// Returns the stored array's length, for example 2 after a fetch that returned two points.
      /// </summary>
      int IAnnLineEditDesigner.ControlPointsLocationCount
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
      /// The new AnnEditDesigner stores this same object, giving the edit-designer interface over
      /// the same designer.
      /// </summary>
      IAnnEditDesigner IAnnLineEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnEditDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Snapshot from the last GetControlPointsLocation call; null until that first call.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
   }
}
