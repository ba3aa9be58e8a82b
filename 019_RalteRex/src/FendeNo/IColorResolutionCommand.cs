using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
   /// <summary>
   /// The RasterCommand for changing the color resolution of a RasterImage.
   ///</summary>
   /// <remarks>
   /// <para>
   /// THIS TOPIC APPLIES TO C#.
   /// For classic Visual Basic information, refer to 
   /// <see cref="FendeNo.IColorResolutionCommand"/>.
   /// </para>
   ///
   /// The FendeNo.IColorResolutionCommand command allows changing the RasterImage 
   /// to a RasterImage that has a different bit per pixel count.
   /// </remarks>
   [ComVisible(true)]
   [Guid("0165027D-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IColorResolutionCommand 
   {
      /// <summary>
      /// Initializes a new FendeNo.IColorResolutionCommand object.
      /// </summary>
      /// <param name="mode">An FendeNo.ColorResolutionCommandMode enumeration member that represents the conversion mode to be used.</param>
      /// <param name="bitsPerPixel">An integer that specifies the bit depth to convert to.</param>
      /// <param name="order">An RalteRex::RasterByteOrder enumeration member that represents whether RGB data should be generated in BGR or in RGB order.</param>
      /// <param name="ditheringMethod">An RalteRex::RasterDitheringMethod enumeration member that represents the type of dithering to apply.</param>
      /// <param name="paletteFlags">An FendeNo.ColorResolutionCommandPaletteFlags enumeration member that represents the type of palette you want to use - optimized, fixed, uniform or user-defined.</param>
      /// <remarks>
      ///   <p>
      ///   THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      ///   </p>
      /// </remarks>
      [DispId(1)]
      void Ctor(ColorResolutionCommandMode mode, int bitsPerPixel, RalteRex.RasterByteOrder order, RalteRex.RasterDitheringMethod ditheringMethod, ColorResolutionCommandPaletteFlags paletteFlags);
      
      /// <summary>
      /// Gets or sets an FendeNo.ColorResolutionCommandPaletteFlags enumeration member that represent the type of palette you want to use - optimized, fixed, uniform or user-defined.
      /// </summary> 
      /// <value>An FendeNo.ColorResolutionCommandPaletteFlags enumeration member that represent the type of palette you want to use - optimized, fixed, uniform or user-defined.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::paletteFlags.
      /// </para>
      /// </remarks>
      /// 
      [DispId(3)]
      ColorResolutionCommandPaletteFlags PaletteFlags { get; set; }

      /// <summary>
      /// Gets or sets which RalteRex::RasterDitheringMethod enumeration member to use.
      /// </summary>
      /// <value>An RalteRex::RasterDitheringMethod enumeration member that represents the type of dithering to apply.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::ditheringMethod.
      /// </para>
      /// </remarks>
      [DispId(4)]
      RalteRex.RasterDitheringMethod DitheringMethod { get; set; }

      /// <summary>
      /// Gets or sets whether the command generates RGB data in BGR or in RGB order.
      /// </summary>
      /// <value>An RalteRex::RasterByteOrder enumeration member that represents whether RGB data should be generated in BGR or in RGB order.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::order.
      /// </para>
      /// </remarks>
      [DispId(5)]
      RalteRex.RasterByteOrder Order { get; set; }

      /// <summary>
      /// Gets or sets the bit depth converted to.
      /// </summary>
      /// <value>An int specifying the bit depth to convert to.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::bitsPerPixel.
      /// </para>
      /// </remarks>
      [DispId(6)]
      int BitsPerPixel { get; set; }

      /// <summary>
      /// Gets or sets an FendeNo.ColorResolutionCommandMode enumeration member that represents the conversion mode to be used.
      /// </summary>
      /// <value>An FendeNo.ColorResolutionCommandMode enumeration member that represents the conversion mode to be used.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::mode.
      /// </para>
      /// </remarks>
      [DispId(7)]
      ColorResolutionCommandMode Mode { get; set; }

      /// <summary>
      /// Gets the destination image that FendeNo.IColorResolutionCommand uses as a target for any image data created by this command.
      /// </summary>
      /// <value>An RalteRex.RasterImage object that specifies the destination image that RasterCommandProcessor uses as a target for any image data created by this command.</value>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::GetDestinationImage.
      /// </para>
      /// </remarks>
      [DispId(8)]
      RalteRex.RasterImage DestinationImage { get; }

      /// <summary>
      /// Creates a string that represents the object.
      /// </summary>
      /// <returns>A string that represents the object.</returns>
      /// <remarks>
      /// <p>
      /// THIS MEMBER SUPPORTS THE .NET FRAMEWORK INFRASTRUCTURE AND IS NOT INTENDED TO BE USED DIRECTLY FROM YOUR CODE.
      /// </p>
      /// </remarks>
      [DispId(9)]
      string ToString();

      /// <summary>
      /// When 
      /// the FendeNo.IColorResolutionCommand.PaletteFlags parameter is set to 
      /// FendeNo.ColorResolutionCommandPaletteFlags.FromUserEntries or 
      /// to FendeNo.ColorResolutionCommandPaletteFlags.FromUserDefault and FendeNo.IColorResolutionCommand.ditheringMethod 
      /// is set to RalteRex.RasterDitheringMethod.None, this method gets the user defined colors.
      /// </summary>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::GetUserPalette.
      /// </para>
      /// </remarks>
      [DispId(10)]
      void GetPalette();
   
      /// <summary>
      /// When 
      /// the FendeNo.IColorResolutionCommand.PaletteFlags parameter is set to 
      /// FendeNo.ColorResolutionCommandPaletteFlags.FromUserEntries or 
      /// to FendeNo.ColorResolutionCommandPaletteFlags.FromUserDefault and FendeNo.IColorResolutionCommand.ditheringMethod 
      /// is set to RalteRex.RasterDitheringMethod.None, this method sets user defined colors that will be used instead of colors generated by 
      /// FendeNo.IColorResolutionCommand.Run.
      /// </summary>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::setUserPalette.
      /// </para>
      /// </remarks>
      [DispId(11)]
      void SetPalette();

      /// <summary>
      /// Performs the command.
      /// </summary>
      /// <returns>A combination of RalteRex.RasterImageChangedFlags bit flags.</returns>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::Run.
      /// </para>
      /// </remarks>
      [DispId(12)]
      RalteRex.RasterImageChangedFlags Run(RalteRex.RasterImage image);

      /// <summary>
      /// Gets a RalteRex.IRasterColorIndexProperty index property that is used to get or set user defined colors in FendeNo.IColorResolutionCommand.
      /// </summary>
      /// <remarks>Note that before accessing the FendeNo.IColorResolutionCommand.Palette property, you must set the 
      /// FendeNo.IColorResolutionCommand.PaletteCount property to the count of required colors. For example, 
      /// when converting a 24 bit per pixel image to 1 bit per pixel, FendeNo.IColorResolutionCommand.PaletteCount must be set to 2.
      /// </remarks>
      /// <remarks>
      /// <para>
      /// THIS TOPIC APPLIES TO C#, VISUAL C++ AND VISUAL BASIC .NET.
      /// For classic Visual Basic information, refer to FendeNo::IColorResolutionCommand::GetPalette.
      /// </para>
      /// </remarks>
      [DispId(13)]
      RalteRex.IRasterColorIndexProperty Palette { get; }
      /// <summary>
      /// Gets or sets an integer value contained in FendeNo.IColorResolutionCommand.Palette that specifies the count of required colors.
      /// </summary>
      /// <remarks>
      /// Use FendeNo.IColorResolutionCommand.PaletteCount property to set a value only when 
      /// the FendeNo.IColorResolutionCommand.PaletteFlags parameter is set to 
      /// FendeNo.ColorResolutionCommandPaletteFlags.FromUserEntries or 
      /// to FendeNo.ColorResolutionCommandPaletteFlags.FromUserDefault and FendeNo.IColorResolutionCommand.ditheringMethod 
      /// is set to RalteRex.RasterDitheringMethod.None, this property sets count of user defined colors that will be used instead of colors generated by
      /// FendeNo.IColorResolutionCommand.Run. For example, FendeNo.IColorResolutionCommand.PaletteCount must be set 
      /// to 2 when converting a 24 bit per pixel image to 1 bit per pixel.
      /// </remarks>
      [DispId(14)]
      int PaletteCount { get; set; }
      
      /// <summary>
      /// Gets a RalteRex.IReadonlyByteIndexProperty index property that represents intersection of colors that will be used during conversion to limited color RasterImage.
      /// </summary>
      /// <remarks>
      /// You can only access the FendeNo.IColorResolutionCommand.Data property from within 
      /// FendeNo.IColorResolutionCommandEvents's OnData event, and only when 
      /// FendeNo.IColorResolutionCommand.Mode is set to 
      /// FendeNo::ColorResolutionCommandMode::UsingIndexedPalette.
      /// </remarks>
      [DispId(218)]
      RalteRex.IReadonlyByteIndexProperty Data { get; }

      /// <summary>
      /// Gets a count of FendeNo.IColorResolutionCommand.Data property.
      /// </summary>
      /// <remarks>
      /// You can only access the FendeNo.IColorResolutionCommand.Data property from within 
      /// FendeNo.IColorResolutionCommandEvents's OnData event, and only when
      /// FendeNo.IColorResolutionCommand.Mode is set to 
      /// FendeNo::ColorResolutionCommandMode::UsingIndexedPalette.
      /// </remarks>
      [DispId(219)]
      int DataCount { get; }

      /// <summary>
      /// Enables a FendeNo.ColorResolutionCommand event.
      /// </summary>
      /// <param name="EventNameStringId">An FendeNo.ColorResolutionEventsIDs enumeration member that represents the ID of the event to enable.</param>
      [DispId(220)]   
      void EnableEvent(ColorResolutionEventsIDs EventNameStringId);

      /// <summary>
      /// Disables a FendeNo.ColorResolutionCommand event.
      /// </summary>
      /// <param name="EventNameStringId">An FendeNo.ColorResolutionEventsIDs enumeration member that represents the ID of the event to disable.</param>
      [DispId(221)]   
      void DisableEvent(ColorResolutionEventsIDs EventNameStringId);

      /// <summary>
      /// An FendeNo.IRasterCommand interface.
      /// </summary>
      [DispId(222)]
      IRasterCommand RasterCommand { get; }
   }

   // Event interface
   [ComVisible(true)]
   [Guid("0165027C-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IColorResolutionCommandEvents 
   {
      /// <summary>
      /// Per the remarks on Data and DataCount, those members are only readable inside this
      /// handler, and only when Mode is UsingIndexedPalette. Because cancel is passed by reference,
      /// the value the handler leaves in it goes back to the command. The DispId 1 must stay fixed,
      /// because event sinks bind to it by number.
      /// </summary>
      [DispId(1)]
      void OnData(ref bool cancel, int lines, RalteRex.RasterImage image);
   }
}
