/*
 * Lets COM clients build and adjust a library impressionist command. A default command is created
 * on construction, and Ctor swaps it for one built from horizontal and vertical dimensions. The
 * two dimension properties forward directly to the wrapped command. RasterCommand hands that
 * command to the generic raster-command wrapper for execution.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents an Impressionist command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511D8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.ImpressionistCmd")]
   public class ImpressionistCommand : RalteRex.ObjectSafety, IImpressionistCommand
   {
      /// <summary>
      /// The wrapped library command; every member reads or writes this field, and it is swapped by
      /// Ctor or the internal setter.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.ImpressionistCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.ImpressionistCommand"/> object.
      /// </summary>
      public ImpressionistCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.ImpressionistCommand();
      }
      /// <summary>
      /// Wraps an existing library command; an object of another type throws InvalidCastException
      /// at the cast.
      /// </summary>
      internal ImpressionistCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.ImpressionistCommand)theObject;
      }
      /// <summary>
      /// Callers receive the wrapped command typed as Object and must cast it themselves.
      /// </summary>
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.ImpressionistCommand)value;
         }
      }

      /// <summary>
      /// Because COM creation only reaches the parameterless constructor, this rebuilds the command
      /// from the two dimensions; earlier wrappers from RasterCommand keep the old command.
      /// </summary>
      void IImpressionistCommand.Ctor(int horizontalDimension, int verticalDimension)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.ImpressionistCommand(horizontalDimension, verticalDimension);
      }

      int IImpressionistCommand.VerticalDimension
      {
         get
         {
            return _theObject.VerticalDimension;
         }
         set
         {
            _theObject.VerticalDimension = value;
         }
      }
      int IImpressionistCommand.HorizontalDimension
      {
         get
         {
            return _theObject.HorizontalDimension;
         }
         set
         {
            _theObject.HorizontalDimension = value;
         }
      }
      string IImpressionistCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IImpressionistCommand.RasterCommand
      {
         get
         {
            // Each read makes a new wrapper around the command held at that moment.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
