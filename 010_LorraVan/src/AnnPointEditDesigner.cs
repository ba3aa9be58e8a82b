/*
 * Exposes a point edit designer to COM, forwarding control-point queries to the wrapped
 * Leadtools.Annotations.AnnPointEditDesigner through its AnnEditDesigner base. Reading locations
 * takes two steps. GetControlPointsLocation stores the library's array in a private field, and
 * ControlPointsLocation and ControlPointsLocationCount then read only that stored copy. Calling
 * the method again is the only way to see new positions. Until the first call the property returns
 * null and the count returns 0.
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
   [Guid("0165101C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnPtEdtDes")]
   public class AnnPointEditDesigner
      :ObjectSafety
      ,IAnnPointEditDesigner
   {
      private Leadtools.Annotations.AnnPointEditDesigner _theObject;
      public AnnPointEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnPointEditDesigner();
      }
      internal AnnPointEditDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnPointEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnPointEditDesigner)value;
         }
      }

      #region IAnnPointEditDesigner Members

      /// <summary>
      /// Queried live from the designer on each read, not from the stored array.
      /// </summary>
      int IAnnPointEditDesigner.ControlPointCount
      {
         get
         {
            return ((Leadtools.Annotations.AnnEditDesigner)_theObject).ControlPointCount;
         }
      }

      /// <summary>
      /// Overwrites the stored array with the designer's current locations.
      /// </summary>
      void IAnnPointEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = ((Leadtools.Annotations.AnnEditDesigner)_theObject).GetControlPointsLocation();
      }

      /// <summary>
      /// Wraps the stored array in a new AnnPointIndexProperty. An ArgumentException is replaced by
      /// a new one holding only the original message, so the stack trace and inner exception are
      /// lost.
      /// </summary>
      IAnnPointIndexProperty IAnnPointEditDesigner.ControlPointsLocation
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
      /// Returns the length of the stored array, for example 1 after a fetch that returned a single
      /// point, or 0 when nothing has been fetched.
      /// </summary>
      int IAnnPointEditDesigner.ControlPointsLocationCount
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
      /// The new AnnEditDesigner stores this same object, so both wrappers act on one designer.
      /// </summary>
      IAnnEditDesigner IAnnPointEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnEditDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Array from the most recent GetControlPointsLocation call; null until then.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
   }
}
