/*
 * Wraps the toolkit's QR write options for COM. Each property reads or writes the wrapped object,
 * and BarcodeEngine's Write takes that object through TheObject.
 */
using System;
using System.Runtime.InteropServices;
namespace VALNODEXBarcodeInterop
{
    [Guid("0165105E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)] 
    [ComVisibleAttribute(true)] 
    [ProgId("VALNODEXBarcode.BarcodeWriteQr")]
    public class BarcodeWriteQr : RalteRex.ObjectSafety,IBarcodeWriteQr
    {
        Leadtools.Barcode.BarcodeWriteQr _theObject;
 
 
        #region Constructor
 
        public BarcodeWriteQr()
        {
            _theObject = new Leadtools.Barcode.BarcodeWriteQr();
        }
 
        internal BarcodeWriteQr(object theObject)
        {
            // Throws InvalidCastException for any other type. Null is stored, and every property
            // then throws NullReferenceException.
            _theObject = (Leadtools.Barcode.BarcodeWriteQr)theObject;
        }
 
        public virtual object TheObject
        {
          get { return _theObject; }
          internal set { _theObject = (Leadtools.Barcode.BarcodeWriteQr)value; }
        }
        #endregion
        #region BarcodeWriteQr Members

            int IBarcodeWriteQr.XModule
{
	get
{
return _theObject.XModule;
}

	set
{
            _theObject.XModule = value;
}

}    BarcodeQrEccLevel IBarcodeWriteQr.EccLevel
{
	get
{
// EccLevel and Justify convert between enums by numeric value, not by name, so changing the values
// of either wrapper enum changes what the toolkit gets.
return (VALNODEXBarcodeInterop.BarcodeQrEccLevel)_theObject.EccLevel;
}

	set
{
            _theObject.EccLevel = (Leadtools.Barcode.BarcodeQrEccLevel)value;
}

}    int IBarcodeWriteQr.GroupTotal
{
	get
{
return _theObject.GroupTotal;
}

	set
{
            // GroupTotal and GroupNumber are set separately; nothing here checks that the number
            // lies within the total.
            _theObject.GroupTotal = value;
}

}    int IBarcodeWriteQr.GroupNumber
{
	get
{
return _theObject.GroupNumber;
}

	set
{
            _theObject.GroupNumber = value;
}

}    BarcodeJustifyFlags IBarcodeWriteQr.Justify
{
	get
{
return (VALNODEXBarcodeInterop.BarcodeJustifyFlags)_theObject.Justify;
}

	set
{
            _theObject.Justify = (Leadtools.Barcode.BarcodeJustifyFlags)value;
}

}
        #endregion
        #region Run Levels
        #endregion 
    }
}
