/*
 * Holds the title bar settings for the viewer's native container. The constructor creates eight
 * MedicalViewerIcon objects, each given this title bar and its own index. Visible keeps its value
 * in a field and passes it to the container only when a handle has been set.
 */
using System;
using System.Drawing;

namespace Leadtools.MedicalViewer
{
   public class MedicalViewerTitlebar
   {
	      public MedicalViewerTitlebar()
      {
         int i = 0;
         _icons = new MedicalViewerIcon[8];
         for (i = 0; i < _icons.Length; i++)
            _icons[i] = new MedicalViewerIcon(this, i);
      }
	   internal IntPtr hContainer;

      bool _visible;
      public unsafe bool Visible
      {
         get { return _visible; }
         set 
         { 
            unsafe
            {
               this._visible = value;
               // The field is set first, so the getter returns the new value even when no handle
               // is set and no native call is made.
               if (hContainer.ToPointer() != null)
               {
                  unsafe
                  {
                     NativeMethods.L_DispContainerShowTitlebar(hContainer.ToPointer(), (uint)(value ? 1 : 0), 0);
                  }
               }
            }
         }
      }
      
      bool _useCustomColor;
      public bool UseCustomColor
      {
         get { return _useCustomColor; }
      }

      Color _color;
      public Color Color
      {
         get { return _color; }
      }

      MedicalViewerIcon[] _icons;
      public MedicalViewerIcon[] Icons
      {
         get { return _icons; }
      }
   }
}
