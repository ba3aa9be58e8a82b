/*
 * Exposes a text-pointer edit designer to COM, forwarding control-point queries to the wrapped
 * Leadtools.Annotations.AnnTextPointerEditDesigner through its AnnEditDesigner base.
 * GetControlPointsLocation stores the current location array in a private field.
 * ControlPointsLocation and ControlPointsLocationCount then read that stored array, so a caller
 * must fetch first and fetch again to see later changes. Unlike the line and point designers, this
 * one exposes a rectangle edit designer view rather than a plain edit designer view.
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
   [Guid("01651020-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnTxtPtrEdtDes")]
   public class AnnTextPointerEditDesigner
      :ObjectSafety
      ,IAnnTextPointerEditDesigner
   {
      private Leadtools.Annotations.AnnTextPointerEditDesigner _theObject;
      public AnnTextPointerEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnTextPointerEditDesigner();
      }
      internal AnnTextPointerEditDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnTextPointerEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnTextPointerEditDesigner)value;
         }
      }


      #region IAnnTextPointerEditDesigner Members

      /// <summary>
      /// Queried live from the designer on each read.
      /// </summary>
      int IAnnTextPointerEditDesigner.ControlPointCount
      {
         get
         {
            return ((Leadtools.Annotations.AnnEditDesigner)_theObject).ControlPointCount;
         }
      }

      /// <summary>
      /// Replaces the stored snapshot; nothing else in this class updates it.
      /// </summary>
      void IAnnTextPointerEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = ((Leadtools.Annotations.AnnEditDesigner)_theObject).GetControlPointsLocation();
      }

      /// <summary>
      /// Returns null before any fetch; otherwise wraps the stored array in a new
      /// AnnPointIndexProperty. An ArgumentException is rethrown as a new one with the message
      /// alone, losing the original stack trace.
      /// </summary>
      IAnnPointIndexProperty IAnnTextPointerEditDesigner.ControlPointsLocation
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
      /// Returns the stored array's length, for example 5 after a fetch that returned five points,
      /// or 0 before any fetch.
      /// </summary>
      int IAnnTextPointerEditDesigner.ControlPointsLocationCount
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
      /// Each read builds a new AnnRectangleEditDesigner whose constructor casts this object to the
      /// rectangle edit designer type; InvalidCastException follows if the type does not derive
      /// from it.
      /// </summary>
      IAnnRectangleEditDesigner IAnnTextPointerEditDesigner.AnnRectangleEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnRectangleEditDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Locations kept from the last GetControlPointsLocation call; null until then.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
   }
}
