/*
 * Dispatch-only COM view of a command built on four integer index properties: ValueTable,
 * SaturationTable, HueTable and Mask. Each is paired with a read-write count, and a
 * LookUpTableLength is passed to Ctor and exposed as a property.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650157-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRemapHueCommand
   {
      /// <summary>
      /// Ctor takes only lookUpTableLength. Table entries are reached through the four index
      /// properties, which have getters only.
      /// </summary>
      [DispId(1)]
      void Ctor(int lookUpTableLength); 
      [DispId(3)]
      int LookUpTableLength {get ; set ; } 
      [DispId(4)]
      RalteRex.IInt32IndexProperty ValueTable {get ;} 
      [DispId(5)]
      RalteRex.IInt32IndexProperty SaturationTable {get ;} 
      [DispId(6)]
      RalteRex.IInt32IndexProperty HueTable {get ;} 
      [DispId(7)]
      RalteRex.IInt32IndexProperty Mask {get ;} 
      [DispId(8)]
      string ToString(); 
      [DispId(9)]
      int ValueTableCount {get ; set ; } 
      [DispId(10)]
      int SaturationTableCount {get ; set ; } 
      [DispId(11)]
      int HueTableCount {get ; set ; } 
      [DispId(12)]
      int MaskCount {get ; set ; } 
      [DispId(13)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IRemapHueCommand Interface

} // End of AlvoRia Namespace
