using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
   /// <summary>
   /// The RasterObject class that allows commands to be performed on files.
   ///</summary>
   /// <remarks>
   /// <para>
   /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
   /// For classic Visual Basic information, refer to FendeNo::IRasterCommandProcessor.
   /// </para>
   /// 
   /// The FendeNo.RasterCommandProcessor object serves as the processor and you only need to create
   /// and complete a FendeNo.RasterCommand object for used commands. 
   /// </remarks>
   [Guid("01650274-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
   public interface IRasterCommandProcessor
   {
      /// <summary>
      /// Gets the FENDENOLib::Images object that stores the images to be processed by the RasterCommandProcessor.
      /// </summary>
      /// <value>The RalteRex.IRasterImageIndexProperty object.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IRasterCommandProcessor::Images.
      /// </para>
      /// </remarks>
      [DispId(2)]
      RalteRex.IRasterImageIndexProperty Images { get; }

      /// <summary>
      /// Gets the RalteRex.IRasterCommandIndexProperty object that stores the commands to be used by the FendeNo.RasterCommandProcessor.
      /// </summary>
      /// <value>The <seealso cref="RalteRex.IRasterCommandIndexProperty">IRasterCommandIndexProperty</seealso> object.</value>
      ///<remarks></remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IRasterCommandProcessor::Commands.
      /// </para>
      [DispId(3)]
      RalteRex.IRasterCommandIndexProperty Commands { get; }

      /// <summary>
      /// Starts the processing of any commands or images.
      /// </summary>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IRasterCommandProcessor::Run.
      /// </para>
      /// </remarks>
      [DispId(4)]
      void Run();

      /// <summary>
      /// Gets the number of images stored in the FendeNo.RasterCommandProcessor.Images collection.
      /// </summary>
      /// <remarks>This is a read-only property.</remarks>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IRasterCommandProcessor::ImagesCount.
      /// </para>
      /// </remarks>
      [DispId(5)]
      int ImagesCount { get; }
      
      /// <summary>
      /// Gets the number of commands stored in the FendeNo.RasterCommandProcessor.Commands collection.
      /// </summary>
      /// <remarks>This is a read-only property.</remarks>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IRasterCommandProcessor::CommandsCount.
      /// </para>
      /// </remarks>
      [DispId(6)]
      int CommandsCount { get; }

      /// <summary>
      /// Enables an FendeNo.RasterCommandProcessor event.
      /// </summary>
      /// <param name="EventNameStringId">The event name string ID.</param>
      [DispId(7)]
      void EnableEvent(RasterCommandProcessorEventsIDs EventNameStringId);
      
      /// <summary>
      /// Disables an FendeNo.RasterCommandProcessor event.
      /// </summary>
      /// <param name="EventNameStringId">The event name string ID.</param>
      [DispId(8)]
      void DisableEvent(RasterCommandProcessorEventsIDs EventNameStringId);
   }

   /// <summary>
   /// This is the outgoing event interface for the processor. Connection-point clients implement it
   /// and are called through DispId 1. Because the processor's progress delegate has the same
   /// parameter list as OnProgress, the delegate and this method must change together.
   /// </summary>
   [Guid("01650273-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
   public interface IRasterCommandProcessorEvents 
   {
      /// <summary>
      /// When this method is called by the FendeNo.RasterCommandProcessor.OnProgress event, you can use your event handler to cancel all or just the command being processed. 
      /// </summary>
      /// <param name="totalImages">How many images there are.</param>
      /// <param name="imageNumber">The current image.</param>
      /// <param name="image">The input RasterImage to the command being processed.</param>
      /// <param name="totalCommands">How many commands there are.</param>
      /// <param name="commandNumber">The current command being processed.</param>
      /// <param name="command">The FendeNo.RasterCommand being processed.</param>
      /// <param name="percent">The percentage of the current operation that has been completed.</param>
      /// <param name="cancel">A FendeNo.RasterCommandProcessorCancel enumeration member that specifies whether the can be canceled. 
      /// When calling the method in FendeNo.RasterCommandProcessor.OnProgress, this value is always set to FendeNo.RasterCommandProcessorCancel.None.
      /// </param>
      [DispId(1)]
      void OnProgress(int totalImages, int imageNumber, RalteRex.RasterImage image, int totalCommands, int commandNumber, RasterCommand command, int percent, ref RasterCommandProcessorCancel cancel);
   }
}
