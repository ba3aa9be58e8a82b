using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RalteRex
{
   /// <summary>
   /// This class provides high performance COM callable wrappers for some of LEADTOOLS C# API directly.
   /// This class provides high performance access to the LEADTOOLS Fixed(), Netscape() and WindowLevelFillLookupTable() methods.
   /// </summary>
   [ProgId("RalteRex.RasPlt")]
   [ComVisible(true)]
   [Guid("01651205-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterPalette : ObjectSafety, IRasterPalette
   {
      /// <summary>
      /// Each array is produced only by its method, except the lookup table, which is allocated by
      /// its Count setter. All three are null until then.
      /// </summary>
      private Leadtools.RasterColor[] _fixedPalette;
      private Leadtools.RasterColor[] _netscapePalette;
      private Leadtools.RasterColor[] _windowLevelLookupTable;
      
      /// <summary>
      /// The object's constructor.
      /// </summary>
      public RasterPalette()
      {
      }

      #region IRasterPalette

      /// <summary>
      /// Gets a fixed palette with the specified number of colors.
      /// </summary>
      /// <param name="count">Number of colors in the palette. This number must be between 1 and 256.</param>
      void IRasterPalette.Fixed(int count)
      {
         try
         {
            // Replaces any earlier fixed palette. The documented count range is 1 to 256. A
            // library failure surfaces as an ArgumentException carrying only the message.
            _fixedPalette = Leadtools.RasterPalette.Fixed(count);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Returns the 216 color netscape palette.
      /// </summary>
      void IRasterPalette.Netscape()
      {
         try
         {
            // Replaces any earlier Netscape palette. Failures are rethrown the same way as in
            // Fixed.
            _netscapePalette = Leadtools.RasterPalette.Netscape();
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Fills a Window/Level lookup table with a color range.
      /// This method can be used for example to create a 256-entry LUT from a 12-bit
      /// Window and Level.
      /// </summary>
      /// <param name="startColor">The start of the color range.</param>
      /// <param name="endColor">The end of the color range.</param>
      /// <param name="low">The low bound of the window.</param>
      /// <param name="high">The high bound of the window.</param>
      /// <param name="lowBit">The low bit of meaningful information in the string</param>
      /// <param name="highBit">The high bit of meeaningful information in the string</param>
      /// <param name="minValue">The minimum pixel value of the image</param>
      /// <param name="maxValue">The maximum pixel value of the image</param>
      /// <param name="factor">The intercept of the RSclope/Rintercept transformation.</param>
      /// <param name="flags">Bit flags which specify the information in the image and how LUT should be built.</param>
      void IRasterPalette.WindowLevelFillLookupTable(RasterColor startColor, RasterColor endColor, int low, int high,
                                                        int lowBit, int highBit, int minValue, int maxValue, int factor,
                                                        RasterPaletteWindowLevelFlags flags)
      {
         try
         {
            // Nothing is assigned from this call, so the table must already exist at its final
            // size. Set WindowLevelLookupTableCount first, for example to 256 for a 256-entry
            // table. A null startColor or endColor fails on TheObject and surfaces as
            // ArgumentException.
            Leadtools.RasterPalette.WindowLevelFillLookupTable(this._windowLevelLookupTable, (Leadtools.RasterColor)startColor.TheObject,
                                    (Leadtools.RasterColor)endColor.TheObject, low, high, lowBit, highBit, minValue, maxValue, factor, (Leadtools.RasterPaletteWindowLevelFlags)flags);

         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Gets the fixed palette previously retrieved by Fixed().  The palette is created on server side.
      /// </summary>
      IReadonlyRasterColorIndexProperty IRasterPalette.FixedPalette
      {
         get 
         {
            // Wraps whatever array Fixed last produced, which is null before Fixed is called.
            return new ReadonlyRasterColorIndexProperty(_fixedPalette);
         }
      }

      /// <summary>
      /// Gets the number of items in the <see cref="RasterPalette.FixedPalette">FixedPalette</see> property
      /// </summary>
      int IRasterPalette.FixedPaletteCount
      {
         get
         {
            // Returns 0 before Fixed has been called.
            if (this._fixedPalette != null)
               return this._fixedPalette.Length;
            return 0;
         }
      }

      /// <summary>       
      /// Gets the netscape palette previously retrieved by Netscape().  The palette is created on server side.
      /// </summary>
      IReadonlyRasterColorIndexProperty IRasterPalette.NetscapePalette
      {
         get 
         {
            // Wraps whatever array Netscape last produced, which is null before Netscape is
            // called.
            return new ReadonlyRasterColorIndexProperty(_netscapePalette);
         }
      }

      /// <summary>
      /// Gets the number of items in the <see cref="RasterPalette.NetscapePalette">NetscapePalette</see> property
      /// </summary>
      int IRasterPalette.NetscapePaletteCount
      {
         get
         {
            if (this._netscapePalette != null)
               return this._netscapePalette.Length;
            return 0;
         }
      }

      /// <summary>       
      /// Gets the Window/Level lookup table previously retrieved by WindowLevelFillLookupTable().
      /// </summary>
      IRasterColorIndexProperty IRasterPalette.WindowLevelLookupTable
      {
         get 
         {
            return new RasterColorIndexProperty(_windowLevelLookupTable);
         }
      }

      /// <summary>
      /// Gets or sets the number of items in the <see cref="RasterPalette.WindowLevelLookupTable">WindowLevelLookupTable</see> property
      /// </summary>
      int IRasterPalette.WindowLevelLookupTableCount
      {
         get
         {
            if (this._windowLevelLookupTable != null)
               return this._windowLevelLookupTable.Length;
            return 0;
         }
         set
         {
            // Allocates a new array of default RasterColor entries and drops the earlier table.
            // Call WindowLevelFillLookupTable again after this. A negative value throws
            // OverflowException.
            this._windowLevelLookupTable = new Leadtools.RasterColor[value];
         }
      }
      #endregion
   }
}
