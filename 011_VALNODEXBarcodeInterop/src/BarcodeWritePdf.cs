/*
 * Wraps the toolkit's PDF417 write options for COM. Every property get and set goes straight to
 * the wrapped object, which BarcodeEngine's Write receives through TheObject. The wrapper holds no
 * state of its own beyond that object, so values set here reach the engine only through a Write
 * call that is given this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace VALNODEXBarcodeInterop
{
    [Guid("0165105D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)] 
    [ComVisibleAttribute(true)] 
    [ProgId("VALNODEXBarcode.BarcodeWritePdf")]
    public class BarcodeWritePdf : RalteRex.ObjectSafety,IBarcodeWritePdf
    {
        Leadtools.Barcode.BarcodeWritePdf _theObject;
 
 
        #region Constructor
 
        public BarcodeWritePdf()
        {
            _theObject = new Leadtools.Barcode.BarcodeWritePdf();
        }
 
        internal BarcodeWritePdf(object theObject)
        {
            // Throws InvalidCastException for any other type. Null is stored, and every property
            // then throws NullReferenceException.
            _theObject = (Leadtools.Barcode.BarcodeWritePdf)theObject;
        }
 
        public virtual object TheObject
        {
          get { return _theObject; }
          internal set { _theObject = (Leadtools.Barcode.BarcodeWritePdf)value; }
        }
        #endregion
        #region BarcodeWritePdf Members

            BarcodeJustifyFlags IBarcodeWritePdf.Justify
{
	get
{
return (VALNODEXBarcodeInterop.BarcodeJustifyFlags)_theObject.Justify;
}

	set
{
            _theObject.Justify = (Leadtools.Barcode.BarcodeJustifyFlags)value;
}

}    int IBarcodeWritePdf.Module
{
	get
{
return _theObject.Module;
}

	set
{
            _theObject.Module = value;
}

}    int IBarcodeWritePdf.Rows
{
	get
{
return _theObject.Rows;
}

	set
{
            _theObject.Rows = value;
}

}    int IBarcodeWritePdf.Columns
{
	get
{
return _theObject.Columns;
}

	set
{
            // Rows, Columns and the aspect values are passed on as given; any limits, and any
            // meaning of zero, are the toolkit's.
            _theObject.Columns = value;
}

}    int IBarcodeWritePdf.ModAspectRatio
{
	get
{
return _theObject.ModAspectRatio;
}

	set
{
            _theObject.ModAspectRatio = value;
}

}    int IBarcodeWritePdf.AspectWidth
{
	get
{
return _theObject.AspectWidth;
}

	set
{
            _theObject.AspectWidth = value;
}

}    int IBarcodeWritePdf.AspectHeight
{
	get
{
return _theObject.AspectHeight;
}

	set
{
            _theObject.AspectHeight = value;
}

}    BarcodePdf417EccLevelFlags IBarcodeWritePdf.EccLevel
{
	get
{
// EccLevel and Justify are cast between enums by numeric value, so each wrapper enum must match
// the toolkit's values.
return (VALNODEXBarcodeInterop.BarcodePdf417EccLevelFlags)_theObject.EccLevel;
}

	set
{
            _theObject.EccLevel = (Leadtools.Barcode.BarcodePdf417EccLevelFlags)value;
}

}    int IBarcodeWritePdf.EccPercentage
{
	get
{
return _theObject.EccPercentage;
}

	set
{
            _theObject.EccPercentage = value;
}

}
        #endregion
        #region Run Levels
        #endregion 
    }
}
