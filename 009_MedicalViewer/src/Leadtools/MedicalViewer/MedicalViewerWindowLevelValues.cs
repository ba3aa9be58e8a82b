using System;
using LIBRARY_MAX_INT = System.Int32;
using LIBRARY_MIN_INT = System.Int32;
using Leadtools;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// Window/Level information.
   /// </summary>
   public class MedicalViewerWindowLevelValues
   {
      /// <summary>
      /// Constructs a new <see cref="MedicalViewerWindowLevelValues"/>.
      /// </summary>
      public MedicalViewerWindowLevelValues()
      {
      }

      /// <summary>
      /// Constructs a new <see cref="MedicalViewerWindowLevelValues"/> with the specified parameters.
      /// </summary>
      /// <param name="width">
      /// The window width.
      /// </param>
      /// <param name="center">
      /// The window center.
      /// </param>
      public MedicalViewerWindowLevelValues(int width, int center)
      {
         // Note the argument order is width first, then center, which differs from the order in
         // which the fields are assigned.
         _center = center;
         _width = width;
      }

      /// <summary>
      /// Gets or sets the window center.
      /// </summary>
      public int Center
      {
         get { return _center; }
         set { _center = value; }
      }

      /// <summary>
      /// Gets or sets the window width.
      /// </summary>
      public int Width
      {
         get { return _width; }
         set { _width = value; }
      }

      int _center;

      int _width;
   }
}
