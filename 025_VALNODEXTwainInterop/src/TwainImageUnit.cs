using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies how to measure the distance from the sensor origin.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652160-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainImageUnit
   {
      /// <summary>
      /// Imperial unit: inches. 1 inch = 25.4 mm
      /// </summary>
      Inches = 0,
      /// <summary>
      /// Centimeters in SI. 1 cm = 10 mm
      /// </summary>
      Centimeters = 1,
      /// <summary>
      /// Typesetting unit: picas. 1 pica = 12 points
      /// </summary>
      Picas = 2,
      /// <summary>
      /// Typesetting unit: points. 1 point = 1/72 of an inch
      /// </summary>
      Points = 3,
      /// <summary>
      /// Typsetting unit: twips. 1 twip = 1/20 of a point
      /// </summary>
      Twips = 4,
      /// <summary>
      /// Number of pixels.
      /// </summary>
      Pixels = 5,
   }
}
