/*
 * Wraps one Leadtools colorant table entry for COM, pairing a byte array for the colorant name
 * with an array of PCS values. Callers size both arrays with ColorantNameCount and PcsValueCount,
 * fill them through the index properties, then call Ctor to rebuild the library object from them.
 * Failures during that rebuild, or while wrapping PcsValue, reach callers as ArgumentException.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.ClrantTblData")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("016510CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class IccColorantTableData :
      RalteRex.ObjectSafety,
      IIccColorantTableData
   {
      private Leadtools.ColorConversion.IccColorantTableData _theObject;

      public IccColorantTableData()
      {
         _theObject = Leadtools.ColorConversion.IccColorantTableData.Empty;
      }
      internal IccColorantTableData(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccColorantTableData)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccColorantTableData)value;
         }
      }
      void IIccColorantTableData.Ctor()
      {
         try
         {
            // Rebuilds from the current name and PCS arrays, in that argument order.
            _theObject = new Leadtools.ColorConversion.IccColorantTableData(_theObject.ColorantName, _theObject.PcsValue);
         }
         catch(System.Exception ex)
         {
            // Any exception is rethrown as ArgumentException that carries only its message, so the
            // original type and stack trace are lost; COM interop reports ArgumentException as
            // E_INVALIDARG.
            throw new System.ArgumentException(ex.Message);
         }
      }
      RalteRex.IInt32IndexProperty IIccColorantTableData.PcsValue
      {
         get
         {
            try
            {
               // A null array gives null, not a wrapper.
               if (_theObject.PcsValue == null)
                  return null;
               return new RalteRex.Int32IndexProperty(_theObject.PcsValue);
            }
            catch(System.Exception ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }
      int IIccColorantTableData.PcsValueCount
      {
         get
         {
            return _theObject.PcsValue.Length;
         }
         set
         {
            // The stored array is ushort[], while PcsValue exposes it through an Int32 index
            // property; the new array is zero-filled.
            _theObject.PcsValue = new ushort[value];
         }
      }
      RalteRex.IByteIndexProperty IIccColorantTableData.ColorantName
      {
         get
         {
            if (_theObject.ColorantName == null)
               return null;
            return new RalteRex.ByteIndexProperty(_theObject.ColorantName);
         }
      }
      int IIccColorantTableData.ColorantNameCount
      {
         get
         {
            return _theObject.ColorantName.Length;
         }
         set
         {
            // Allocates a zero-filled byte array of the given length, replacing any name already
            // written.
            _theObject.ColorantName = new byte[value];
         }
      }
      FendeVio.IccColorantTableData IIccColorantTableData.Empty
      {
         get
         {
            return new IccColorantTableData(Leadtools.ColorConversion.IccColorantTableData.Empty);
         }
      }
      string IIccColorantTableData.ToString()
      {
         return _theObject.ToString();
      }
   }
}
