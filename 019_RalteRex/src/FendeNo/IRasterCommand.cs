using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
   /// <summary>
   /// The RasterCommand class for LEADTOOLS command functionality common to all commands.
   ///</summary>
   /// <remarks>
   /// This is an interface, without user interface, as such it is not to be used on its own, 
   /// and it doesn't have highlights, feature of use descriptions, related APIs or related topics.
   /// </remarks>
   [Guid("01650272-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
   public interface IRasterCommand 
   {
      /// <summary>
      /// Gets if the command provider can use the caller provided progress callbacks.
      /// </summary>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IRasterCommand::HasProgress.
      /// </para>
      /// </remarks>
      [DispId(1)]
      bool HasProgress { get; }

      /// <summary>
      /// Performs the command.
      /// </summary>
      /// <param name="command">The command.</param>
      /// <param name="image">The image.</param>
      /// <returns>A combination of bit flags.</returns>
      /// <remarks>
      ///   <p>
      ///   THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      ///   </p>
      /// </remarks>
      /// 
      [DispId(2)]
      RalteRex.RasterImageChangedFlags Run(object command, RalteRex.RasterImage image);
   }

   // Event interface
   [Guid("01650271-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
   public interface IRasterCommandEvents 
   {
      ///<summary>
      /// The OnProgress event.
      ///</summary>
      /// <remarks>
      /// <p>
      /// <see cref="RasterCommandProgressDelegate">OnProgress</see> is one of the FendeNo::RasterCommand class's events.
      /// </p>
      /// <p>
      /// This event enables you to be notified of progress while lengthy operations are running in a worker thread.
      /// For example, you can use it to display a message, display a progress bar, capture or perform some other work.
      /// Before the command tries to capture, it will break and fire the OnProgress event.
      /// After you are done, return from the method.
      /// The command then continues to capture. If you return true, the command is aborted.
      /// </p>
      /// </remarks>
      [DispId(1)]
      void OnProgress(ref bool cancel, int percent);
   }
}
