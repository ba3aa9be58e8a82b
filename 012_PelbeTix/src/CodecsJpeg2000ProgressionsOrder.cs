/*
 * Declares the five JPEG 2000 progression orders as COM-visible values 0 to 4. Each name lists
 * layer, resolution, component and position from the outermost loop to the innermost.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652033-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsJpeg2000ProgressionsOrder
      {
         LayerResolutionComponentPosition = 0,
         ResolutionLayerComponentPosition,
         ResolutionPositionComponentLayer,
         PositionComponentResolutionLayer,
         ComponentPositionResolutionLayer
      }
}
