/*
 * Wraps a Leadtools.Annotations.AnnDrawable for COM callers, passing pen, brush, font and text
 * colour through in both directions. Getters wrap a non-null library object in a new AnnPen,
 * AnnBrush or AnnFont on every read. Setters unwrap the given wrapper's TheObject, and null passes
 * through as null. The parameterless constructor leaves the wrapped field null, so an object must
 * be supplied through the internal constructor or TheObject before any member is used.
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
   [Guid("0165102B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnDrwable")]
   public class AnnDrawable
      :ObjectSafety
      ,IAnnDrawable
   {
      /// <summary>
      /// Null after the parameterless constructor; every member dereferences it.
      /// </summary>
      private Leadtools.Annotations.AnnDrawable _theObject;
      public AnnDrawable()
      {
      }
      internal AnnDrawable(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnDrawable)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnDrawable)value;
         }
      }
      #region IAnnDrawable Members

      /// <summary>
      /// The Supports and Has flags below are read straight from the library object on each call.
      /// </summary>
      bool 
         IAnnDrawable.SupportsPen
      {
         get
         {
            return _theObject.SupportsPen;
         }
      }

      bool
         IAnnDrawable.HasPen
      {
         get
         {
            return _theObject.HasPen;
         }
      }

      /// <summary>
      /// Each read creates a new AnnPen wrapper, so two reads return different wrapper instances.
      /// Assigning null clears the library pen.
      /// </summary>
      AnnPen
         IAnnDrawable.Pen
      {
         get
         {
            if (_theObject.Pen == null) return null;
            return new AnnPen(_theObject.Pen);
         }
         set
         {
            _theObject.Pen = (value == null) ?
               null : (Leadtools.Annotations.AnnPen)value.TheObject;
         }
      }

      bool
         IAnnDrawable.SupportsBrush
      {
         get
         {
            return _theObject.SupportsBrush;
         }
      }

      bool
         IAnnDrawable.HasBrush
      {
         get
         {
            return _theObject.HasBrush;
         }
      }

      /// <summary>
      /// Declared public rather than as an explicit interface member, so it is reachable on the
      /// class itself. It follows the same wrap and unwrap rules as Pen.
      /// </summary>
      public AnnBrush
         Brush
      {
         get
         {
            if (_theObject.Brush == null) return null;
            return new AnnBrush(_theObject.Brush);
         }
         set
         {
            _theObject.Brush = (value == null) ?
               null : (Leadtools.Annotations.AnnBrush)value.TheObject;
         }
      }

      bool
         IAnnDrawable.SupportsFont
      {
         get
         {
            return _theObject.SupportsFont;
         }
      }

      bool
         IAnnDrawable.HasFont
      {
         get
         {
            return _theObject.HasFont;
         }
      }
      /// <summary>
      /// Same wrap and unwrap rules as Pen, applied to the font.
      /// </summary>
      AnnFont
         IAnnDrawable.Font
      {
         get
         {
            if (_theObject.Font == null) return null;
            return new AnnFont(_theObject.Font);
         }
         set
         {
            _theObject.Font = (value == null) ?
               null : (Leadtools.Annotations.AnnFont)value.TheObject;
         }
      }

      /// <summary>
      /// The getter goes through two steps: it builds a Leadtools.RasterColor from the library
      /// colour, then wraps that in the unqualified RasterColor type. The setter converts back with
      /// ToColor.
      /// </summary>
      RasterColor IAnnDrawable.TextColor
      {
         get
         {
            Leadtools.RasterColor r = new Leadtools.RasterColor(_theObject.TextColor);
            return new RasterColor(
               (r));
         }
         set
         {
            _theObject.TextColor = value.ToColor();
         }
      }

      /// <summary>
      /// Fills the serialization info directly from the wrapped object.
      /// </summary>
      void IAnnDrawable.GetObjectData(
         System.Runtime.Serialization.SerializationInfo info,
         System.Runtime.Serialization.StreamingContext context)
      {
         _theObject.GetObjectData(info, context);
      }

      #endregion
   }
}
