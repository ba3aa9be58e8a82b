/*
 * Wraps the toolkit's DataMatrix write options for COM. Each property reads or writes the wrapped
 * object directly, and BarcodeEngine's Write takes that object through TheObject. No value is
 * checked or stored here, so the only limits on values are those the toolkit enforces.
 */
using System;
using System.Runtime.InteropServices;
namespace VALNODEXBarcodeInterop
{
    [Guid("0165105C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)] 
    [ComVisibleAttribute(true)] 
    [ProgId("VALNODEXBarcode.BarcodeWriteDatamtrx")]
    public class BarcodeWriteDatamatrix : RalteRex.ObjectSafety,IBarcodeWriteDatamatrix
    {
        Leadtools.Barcode.BarcodeWriteDatamatrix _theObject;
 
 
        #region Constructor
 
        public BarcodeWriteDatamatrix()
        {
            _theObject = new Leadtools.Barcode.BarcodeWriteDatamatrix();
        }
 
        internal BarcodeWriteDatamatrix(object theObject)
        {
            // Throws InvalidCastException for any other type. Null is stored as it is, and every
            // property then throws NullReferenceException.
            _theObject = (Leadtools.Barcode.BarcodeWriteDatamatrix)theObject;
        }
 
        public virtual object TheObject
        {
          get { return _theObject; }
          internal set { _theObject = (Leadtools.Barcode.BarcodeWriteDatamatrix)value; }
        }
        #endregion
        #region BarcodeWriteDatamatrix Members

            int IBarcodeWriteDatamatrix.XModule
{
	get
{
return _theObject.XModule;
}

	set
{
            _theObject.XModule = value;
}

}    int IBarcodeWriteDatamatrix.FileIdHigh
{
	get
{
return _theObject.FileIdHigh;
}

	set
{
            // FileIdHigh, FileIdLow, GroupTotal and GroupNumber are each stored on their own;
            // nothing here keeps them consistent with one another.
            _theObject.FileIdHigh = value;
}

}    int IBarcodeWriteDatamatrix.FileIdLow
{
	get
{
return _theObject.FileIdLow;
}

	set
{
            _theObject.FileIdLow = value;
}

}    int IBarcodeWriteDatamatrix.GroupTotal
{
	get
{
return _theObject.GroupTotal;
}

	set
{
            _theObject.GroupTotal = value;
}

}    int IBarcodeWriteDatamatrix.GroupNumber
{
	get
{
return _theObject.GroupNumber;
}

	set
{
            _theObject.GroupNumber = value;
}

}    BarcodeJustifyFlags IBarcodeWriteDatamatrix.Justify
{
	get
{
// Justify is cast by numeric value in both directions, so the wrapper enum must keep the toolkit's
// values.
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
