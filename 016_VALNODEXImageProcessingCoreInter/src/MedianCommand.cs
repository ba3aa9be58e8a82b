/*
 * Wraps a Leadtools MedianCommand for COM callers, forwarding Dimension to the wrapped library
 * command. Ctor swaps in a new command with the given dimension, and RasterCommand passes the
 * current one on as a FendeNo.RasterCommand.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcCore.MedianCmd")]
   [Guid("01651186-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public class MedianCommand : RalteRex.ObjectSafety, IMedianCommand   
   {
      /// <summary>
      /// The single library command behind Dimension, ToString and RasterCommand.
      /// </summary>
      private Leadtools.ImageProcessing.Core.MedianCommand _theObject;

      /// <summary>Initializes a new instance of the <see cref="MedianCommand"/> class.</summary>
      public MedianCommand()
         : base()
      {
         _theObject = new Leadtools.ImageProcessing.Core.MedianCommand();
      }

      internal MedianCommand(object theObject)
      {
         // The cast stores null as given but throws InvalidCastException for any other type.
         _theObject = (Leadtools.ImageProcessing.Core.MedianCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Core.MedianCommand)value; }
      }

      #region IMedianCommand Members
      void IMedianCommand.Ctor(int dimension)
      {
         // Builds a new command, so a Dimension value set before this call is lost.
         _theObject = new Leadtools.ImageProcessing.Core.MedianCommand(dimension);
      }

      int IMedianCommand.Dimension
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

      string IMedianCommand.ToString()
      {
         return _theObject.ToString();
      }
      #endregion

      #region IMedianCommand Members
      FendeNo.IRasterCommand IMedianCommand.RasterCommand
      {
         get
         {
            // Each read wraps whatever TheObject holds at that moment in a new
            // FendeNo.RasterCommand.
            return new FendeNo.RasterCommand(TheObject);
         }
      }
      #endregion
   }
}
