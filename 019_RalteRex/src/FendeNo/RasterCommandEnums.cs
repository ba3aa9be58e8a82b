using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
   /// <summary>
   /// Indicates flags for the rotate command.
   /// </summary>
   [Guid("01652125-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum RotateCommandFlags
   {
      /// <summary>
      /// No flags are in effect.
      /// </summary>
      None = 0,
      /// <summary>
      /// Try to resize the rotated image so it isn't clipped.  If false, clip. 
      /// </summary>
      Resize = 1,
      /// <summary>
      /// Try to anti-alias the rotated image.  RGB only. 
      /// </summary>
      Resample = 2,
      /// <summary>
      /// Bicubic resampling.  
      /// </summary>
      Bicubic = 4,
   }

   /// <summary>
   /// Members take implicit values starting at 0, so OnProgress is 0. That value is what
   /// IRasterCommandProcessor.EnableEvent and DisableEvent receive. Inserting a member ahead of it
   /// would change the number that existing clients pass.
   /// </summary>
   [Guid("0165211D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent raster command processor events.
   ///</summary>
   [ComVisible(true)]
   public enum RasterCommandProcessorEventsIDs
   {
      ///<summary>
      /// Represents a raster command processor's OnProgress event.
      ///</summary>
      OnProgress,
   }

   /// <summary>
   /// Indicates which item the user canceled.
   /// </summary>
   [Guid("0165211E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum RasterCommandProcessorCancel
   {
      /// <summary>
      /// Indicates that nothing is to be canceled.
      /// </summary>
      None,
      /// <summary>
      /// Indicates that the current command is to be canceled.
      /// </summary>
      Command,
      /// <summary>
      /// Indicates that the current image is to be canceled.
      /// </summary>
      Image,
      /// <summary>
      /// Indicates that everything is to be canceled.
      /// </summary>
      All,
   }

   /// <summary>
   /// The delegate used to wrap a callback method for the IRasterCommandProcessorEvents's OnProgress event.
   /// </summary>
   /// <param name="totalImages">The total number of images contained in the FendeNo.RasterCommandProcessor.</param>
   /// <param name="imageNumber">The position of the current image.</param>
   /// <param name="image">The RalteRex.RasterImage object being processed.</param>
   /// <param name="totalCommands">The total number of commands contained in the FendeNo.RasterCommandProcessor</param>
   /// <param name="commandNumber">The position of the current command.</param>
   /// <param name="command">The FendeNo.RasterCommand object being processed.</param>
   /// <param name="percent">The percentage that has been completed for the command being processed.</param>
   /// <param name="cancel">An FendeNo.RasterCommandProcessorCancel enumeration member that specifies if and what item the user canceled.</param>
   public delegate void RasterCommandProcessorProgressDelegate(int totalImages, int imageNumber, RalteRex.RasterImage image, int totalCommands, int commandNumber, RasterCommand command, int percent, ref RasterCommandProcessorCancel cancel);
   
   /// <summary>
   /// The delegate used to wrap a callback method for the IRasterCommandEvents's OnProgress event.
   /// </summary>
   /// <param name="cancel">When returning true, the process will be canceled.</param>
   /// <param name="percent">The percentage completed for the active, sometimes internal command provided by the command provider.</param>
   public delegate void RasterCommandProgressDelegate(ref bool cancel, int percent);

   /// <summary>
   /// Specifies the identifiers for events that take place in the FendeNo.RasterCommand object.
   /// </summary>
   [Guid("0165211B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   ///<summary>
   /// Contains values that represent raster command events.
   ///</summary>
   [ComVisible(true)]
   public enum RasterCommandEventsIDs
   {
      ///<summary>
      /// Represents a raster command event called when progress occurs.
      ///</summary>
      OnProgress,
   }

   /// <summary>
   /// Specifies the color channels of an image.
   /// </summary>
   [Guid("0165211C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum RasterColorChannel
   {
      /// <summary>
      /// Master channel that contains all of the gray or RGB channels.
      /// </summary>
      Master = 0,
      /// <summary>
      /// Red channel.
      /// </summary>
      Red = 1,
      /// <summary>
      /// Green channel.
      /// </summary>
      Green = 2,
      /// <summary>
      /// Blue channel.
      /// </summary>
      Blue = 3,
   }
}
