/*
 * Wraps a Leadtools.Annotations brush for COM callers. Create and Clone are forwarded to it, and
 * GetObjectType reports which concrete brush class it holds. The parameterless constructor leaves
 * the wrapped field null, so members that read it need an object set first, through the internal
 * constructor or the TheObject setter. The two Get...Object methods rewrap a given AnnBrush's
 * library object as the matching specific wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using RalteRex;
using InteropWinForms = SytaRio;
using System.Drawing;

namespace LorraVan
{
   [Guid("0165102A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnBrsh")]
   public class AnnBrush
      :ObjectSafety
      ,IAnnBrush
   {
      /// <summary>
      /// Null after the parameterless constructor until TheObject is set.
      /// </summary>
      private Leadtools.Annotations.AnnBrush _theObject;
      public AnnBrush()
      {
      }
      internal AnnBrush(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnBrush)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnBrush)value;
         }
      }

      #region IAnnBrush Members

      /// <summary>
      /// The converter may be null and is passed on as null, but rect is dereferenced without a
      /// check, so a null rect throws NullReferenceException.
      /// </summary>
      Brush IAnnBrush.Create(
         AnnUnitConverter converter,
         AnnRectangle rect)
      {
         return _theObject.Create(
            (converter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject,
            (Leadtools.Annotations.AnnRectangle)rect.TheObject);
      }

      /// <summary>
      /// The library object makes the copy, and the result is handed back inside a new wrapper.
      /// </summary>
      AnnBrush IAnnBrush.Clone()
      {
         return new AnnBrush(
                    _theObject.Clone());
      }

      /// <summary>
      /// Matches on the runtime type's simple name only. An AnnHatchBrush instance maps to
      /// AnnBrushTypes.AnnHatchBrush, while any other class name, including a subclass, falls
      /// through to 0.
      /// </summary>
      AnnBrushTypes IAnnBrush.GetObjectType()
      {
         switch (_theObject.GetType().Name)
         {
            case "AnnSolidBrush":
               return AnnBrushTypes.AnnSolidBrush;
            case "AnnHatchBrush":
               return AnnBrushTypes.AnnHatchBrush;
         }
         return 0;
      }

      /// <summary>
      /// Reads the argument's library object, not this instance's, and returns null when that
      /// object is null; a null obj itself throws NullReferenceException.
      /// </summary>
      AnnSolidBrush IAnnBrush.GetSolidBrushObject(AnnBrush obj)
      {
         if ((obj).TheObject == null) return null;
         return new AnnSolidBrush((obj).TheObject);
      }

      /// <summary>
      /// Same as GetSolidBrushObject, but the argument's object is wrapped as an AnnHatchBrush.
      /// </summary>
      AnnHatchBrush IAnnBrush.GetHatchBrushObject(AnnBrush obj)
      {
         if ((obj).TheObject == null) return null;
         return new AnnHatchBrush((obj).TheObject);
      }

      #endregion
   }
}
