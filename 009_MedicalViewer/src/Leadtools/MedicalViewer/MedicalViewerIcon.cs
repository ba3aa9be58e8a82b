/*
 * Holds a title-bar icon's state: visibility, a read-only flag and normal, hover and pressed
 * colors, all readable only through getters.
 */
using System.Drawing;
using System.ComponentModel;

namespace Leadtools.MedicalViewer
{
   public class MedicalViewerIcon
   {

      public MedicalViewerIcon()
      {
        
      }


      /// <summary>
      /// Only code in this assembly can link an icon to its titlebar and index; icons made with the
      /// public constructor leave both unset.
      /// </summary>
      internal MedicalViewerIcon(MedicalViewerTitlebar titlebar, int index)
      {
         _titlebar = titlebar;
         _index = index;
      }

      public bool Visible
      {
         get { return _visible; }
      }

      public bool ReadOnly
      {
         get { return _readOnly; }
      }

      public Color Color
      {
         get { return _color; }
      }

      public Color ColorPressed
      {
         get { return _colorPressed; }
      }

      public Color ColorHover
      {
         get { return _colorHover; }
      }

      #region Private Members

      bool _visible;
      bool _readOnly;
      Color _color;
      Color _colorHover;
      Color _colorPressed;
      MedicalViewerTitlebar _titlebar;
      int _index;
   
      #endregion
   }
}
