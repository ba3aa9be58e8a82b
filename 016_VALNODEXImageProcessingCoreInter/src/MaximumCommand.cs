/*
 * Wraps a Leadtools MaximumCommand for COM callers. Its one setting, Dimension, is forwarded to
 * the wrapped command. Ctor replaces that command with a new one built from the given dimension,
 * and RasterCommand hands the current one on as a FendeNo.RasterCommand.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcCore.MaximumCmd")]
   [Guid("01651185-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public class MaximumCommand : RalteRex.ObjectSafety, IMaximumCommand
   {
      /// <summary>
      /// The single library command that Dimension, ToString and RasterCommand all use.
      /// </summary>
      private Leadtools.ImageProcessing.Core.MaximumCommand _theObject;

      /// <summary>Initializes a new instance of the <see cref="MaximumCommand"/> class.</summary>
      public MaximumCommand()
         : base()
      {
         _theObject = new Leadtools.ImageProcessing.Core.MaximumCommand();
      }

      internal MaximumCommand(object theObject)
      {
         // Null is stored as given; another type fails the cast with InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Core.MaximumCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Core.MaximumCommand)value; }
      }

      #region IMaximumCommand Members
      void IMaximumCommand.Ctor(int dimension)
      {
         // Replaces the command made by the public constructor, so a Dimension set earlier is
         // discarded.
         _theObject = new Leadtools.ImageProcessing.Core.MaximumCommand(dimension);
      }

      int IMaximumCommand.Dimension
      {
         get
         {
            return _theObject.Dimension;
         }
         set
         {
            _theObject.Dimension = value;
         }
      }

      string IMaximumCommand.ToString()
      {
         return _theObject.ToString();
      }
      #endregion

      #region  IMaximumCommand Members
      FendeNo.IRasterCommand IMaximumCommand.RasterCommand
      {
         get 
         {
            // A new FendeNo.RasterCommand is built from the current TheObject on each read.
            return new FendeNo.RasterCommand(TheObject);
         }
      }
      #endregion
   }
}
