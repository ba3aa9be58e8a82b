/*
 * Gives indexed access to an array of toolkit barcode results. It wraps each slot when it is read
 * and unwraps values when they are stored, and it copies ranges between that array and arrays of
 * wrappers. The array is held by reference, not copied, so every read, write and copy acts on the
 * array the creator passed in.
 */
using System;
using System.Runtime.InteropServices;
namespace VALNODEXBarcodeInterop
{
    [Guid("01651227-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)] 
    [ComVisibleAttribute(false)] 
    [ProgId("VALNODEXBarcode.BarcodeDataIndxProp")]
    public class BarcodeDataIndexProperty : IBarcodeDataIndexProperty
    {
        private Leadtools.Barcode.BarcodeData[]  _barcodeData;
        public BarcodeDataIndexProperty(Leadtools.Barcode.BarcodeData[] barcodeData)
	{
		// Stores the caller's array itself. BarcodeEngine passes its own results here, so writes
		// through this object change what the engine reports.
		_barcodeData=barcodeData;
	}

public BarcodeData this[int Index]
{
	get
{
// An index out of range or a failed cast comes back as an ArgumentException that carries only the
// original message.
try
{
if(_barcodeData[Index]==null)
return null;
// Each read makes a new wrapper, so two reads of one index give two distinct objects over the same
// result.
return new BarcodeData(_barcodeData[Index]);
}

catch(Exception ex)
{
throw new ArgumentException(ex.Message);
}

}

	set
{
try
{
_barcodeData[Index]=(value==null?null:((Leadtools.Barcode.BarcodeData)value.TheObject));
}

catch(Exception ex)
{
throw new ArgumentException(ex.Message);
}

}

}

private void CopyFrom( ref BarcodeData [] source, int sourceIndex, int destinationIndex, int length )
{
try
{
int j=destinationIndex;
// length is a count: sourceIndex 2 with length 5 copies items 2 to 6.
for(int i=sourceIndex;i < sourceIndex + length;i++)
{
// A null source slot is skipped without advancing j, so later items move up: source [a, null, b]
// fills destination slots d and d+1 only.
if(source[i]!=null)
{
 _barcodeData[j]=(Leadtools.Barcode.BarcodeData)source[i].TheObject;
j++;
}

}

}

catch(Exception ex)
{
throw new ArgumentException(ex.Message);
}

}

/// <summary>
/// Each result gets a new wrapper, and length is a count as in CopyFrom; a null slot is
/// still wrapped.
/// </summary>
private void CopyTo(ref IBarcodeData [] destination, int sourceIndex, int destinationIndex, int length )
{
try
{
int j=destinationIndex;
for(int i=sourceIndex;i < sourceIndex + length;i++)
{
destination[j]=new BarcodeData(_barcodeData[i]);
j++;
}

}

catch(Exception ex)
{
throw new ArgumentException(ex.Message);
}

}
void IBarcodeDataIndexProperty.CopyFrom( ref BarcodeData [] source, int sourceIndex, int destinationIndex, int length )
{ CopyFrom(ref source,  sourceIndex,  destinationIndex,  length); }
void IBarcodeDataIndexProperty.CopyTo(ref IBarcodeData [] destination, int sourceIndex, int destinationIndex, int length )
{ CopyTo(ref destination,  sourceIndex,  destinationIndex,  length); }
    }
}
