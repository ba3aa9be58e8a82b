/*
 * Wraps the toolkit's PDF read options so a COM caller can set the search direction. The object is
 * then passed to BarcodeEngine's Read, which unwraps it through TheObject.
 */
using System;
using System.Runtime.InteropServices;
namespace VALNODEXBarcodeInterop
{
    [Guid("0165105B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)] 
    [ComVisibleAttribute(true)] 
    [ProgId("VALNODEXBarcode.BarcodeReadPdf")]
    public class BarcodeReadPdf : RalteRex.ObjectSafety,IBarcodeReadPdf
    {
        Leadtools.Barcode.BarcodeReadPdf _theObject;
 
 
        #region Constructor
 
        public BarcodeReadPdf()
        {
            _theObject = new Leadtools.Barcode.BarcodeReadPdf();
        }
 
        internal BarcodeReadPdf(object theObject)
        {
            _theObject = (Leadtools.Barcode.BarcodeReadPdf)theObject;
        }
 
        public virtual object TheObject
        {
          get { return _theObject; }
          internal set { _theObject = (Leadtools.Barcode.BarcodeReadPdf)value; }
        }
        #endregion
        #region BarcodeReadPdf Members

            BarcodeDirectionFlags IBarcodeReadPdf.Direction
{
	get
{
// Direction flags are cast by numeric value in both directions, so the two enums must share
// values. Combined bits pass through unchanged.
return (VALNODEXBarcodeInterop.BarcodeDirectionFlags)_theObject.Direction;
}

	set
{
            _theObject.Direction = (Leadtools.Barcode.BarcodeDirectionFlags)value;
}

}
        #endregion
        #region Run Levels
        #endregion 
    }
}
