/*
 * Wraps a toolkit barcode exception for COM, which creates it through the parameterless
 * constructor. The Ctor overloads then replace the wrapped exception with one built from a
 * message, a code or an inner exception. Message and Code go to the wrapped object, and the
 * code-message methods call static toolkit members.
 */
using System;
using System.Runtime.InteropServices;
namespace VALNODEXBarcodeInterop
{
    [Guid("0165105A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)] 
    [ComVisibleAttribute(true)] 
    [ProgId("VALNODEXBarcode.BarcodeException")]
    public class BarcodeException : RalteRex.ObjectSafety,IBarcodeException
    {
        Leadtools.Barcode.BarcodeException _theObject;
 
 
        #region Constructor
 
        public BarcodeException()
        {
            _theObject = new Leadtools.Barcode.BarcodeException();
        }
 
        internal BarcodeException(object theObject)
        {
            _theObject = (Leadtools.Barcode.BarcodeException)theObject;
        }
 
        public virtual object TheObject
        {
          get { return _theObject; }
          internal set { _theObject = (Leadtools.Barcode.BarcodeException)value; }
        }
        #endregion
        #region BarcodeException Members

            void IBarcodeException.Ctor(BarcodeExceptionCode code)
{
// Each Ctor discards the current wrapped exception, so a Code set earlier is lost.
_theObject=new Leadtools.Barcode.BarcodeException((Leadtools.Barcode.BarcodeExceptionCode)code);
}

	void IBarcodeException.Ctor(string message,BarcodeExceptionCode code)
{
_theObject=new Leadtools.Barcode.BarcodeException(message,(Leadtools.Barcode.BarcodeExceptionCode)code);
}

	void IBarcodeException.Ctor(string message,System.Exception inner)
{
// inner is passed through as a plain System.Exception, with no wrapper to unwrap.
_theObject=new Leadtools.Barcode.BarcodeException(message,inner);
}

	void IBarcodeException.Ctor(string message)
{
_theObject=new Leadtools.Barcode.BarcodeException(message);
}

string IBarcodeException.Message
{
	get
{
System.Exception baseObj=_theObject;
return baseObj.Message;
}

}

BarcodeExceptionCode IBarcodeException.Code
{
	get
{
// Codes are cast between the two enums by numeric value, so both enums must keep the same value
// for each code.
return (VALNODEXBarcodeInterop.BarcodeExceptionCode)_theObject.Code;
}

	set
{
            _theObject.Code = (Leadtools.Barcode.BarcodeExceptionCode)value;
}

}

	/// <summary>
	/// These are static toolkit calls, so they neither read nor change this instance's wrapped
	/// exception.
	/// </summary>
	string IBarcodeException.GetCodeMessage(BarcodeExceptionCode code)
{
return Leadtools.Barcode.BarcodeException.GetCodeMessage((Leadtools.Barcode.BarcodeExceptionCode)code);
}

	void IBarcodeException.SetCodeMessage(BarcodeExceptionCode code,string message)
{
Leadtools.Barcode.BarcodeException.SetCodeMessage((Leadtools.Barcode.BarcodeExceptionCode)code,message);
}

        #endregion
        #region Run Levels
        #endregion 
    }
}
