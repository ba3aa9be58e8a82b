/*
 * Wraps a Leadtools BarcodeColor for COM clients. Getters convert each stored color with
 * RasterColor.FromColor and setters convert back with ToColor, so every access makes a fresh
 * conversion and nothing is cached.
 */
#pragma warning disable 1591
namespace VALNODEXBarcodeInterop
{
   using System;
   using System.Runtime.InteropServices;

   using RalteRex;
   using Leadtools.Barcode;

   [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("01651057-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXBarcode.BarcodeClr")]
   public class BarcodeColor : ObjectSafety, IBarcodeColor
   {
      Leadtools.Barcode.BarcodeColor _theObject;
      public BarcodeColor()
      {
         _theObject = new Leadtools.Barcode.BarcodeColor();
      }

		internal BarcodeColor(object theObject)
		{
         // Throws InvalidCastException when given an object of any other type.
         _theObject = (Leadtools.Barcode.BarcodeColor)theObject;
		}

		public virtual object TheObject
		{
			get 
			{
				return _theObject;
			}
			internal set 
			{
            _theObject = (Leadtools.Barcode.BarcodeColor)value;
			}
		}

      #region IBarcodeColor Members

      RalteRex.RasterColor IBarcodeColor.SpaceColor
      {
         get
         {
            return RalteRex.RasterColor.FromColor(_theObject.SpaceColor);
         }
         set
         {
            // Only the converted value is stored; later changes to the passed RasterColor do not
            // reach the barcode until it is assigned again.
            _theObject.SpaceColor = value.ToColor();
         }
      }

      RalteRex.RasterColor IBarcodeColor.BarColor
      {
         get
         {
            return RalteRex.RasterColor.FromColor(_theObject.BarColor);
         }
         set
         {
            _theObject.BarColor = value.ToColor();
         }
      }

      #endregion      
   }
}
#pragma warning restore 1591
