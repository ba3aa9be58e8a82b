/*
 * Wraps two nested Leadtools colour-conversion structures for COM: response arrays, each holding a
 * list of response numbers, and curve structures, each combining a measurement signature with
 * per-channel counts, patch XYZ measurements and an array of response arrays. A curve structure
 * therefore contains response-array library objects, which callers place into RespArrays through
 * the index property after fixing its length with RespArraysCount. Both classes start from the
 * library's Empty value and rebuild their library object in Ctor from whatever arrays are current,
 * so Ctor comes last in setup.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.Guid("016510C2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.RespArrs")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class IccResponseArrays :
      RalteRex.ObjectSafety,
      IIccResponseArrays
   {
      private Leadtools.ColorConversion.IccResponseArrays _theObject;

      public IccResponseArrays()
      {
         _theObject = Leadtools.ColorConversion.IccResponseArrays.Empty;
      }

      internal IccResponseArrays(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccResponseArrays)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccResponseArrays)value;
         }
      }
      void IIccResponseArrays.Ctor()
      {
         // Rebuilds from the current ResponseNumber array; size it with ResponseNumberCount and
         // fill it through ResponseNumber first.
         _theObject = new Leadtools.ColorConversion.IccResponseArrays(_theObject.ResponseNumber);
      }

      IIccResponse16NumberIndexProperty IIccResponseArrays.ResponseNumber
      {
         get
         {
            // Wraps the array with no null check, unlike the Int32 index properties, which return
            // null for a null array.
            return new IccResponse16NumberIndexProperty(_theObject.ResponseNumber);
         }
      }
      int IIccResponseArrays.ResponseNumberCount
      {
         get
         {
            return _theObject.ResponseNumber.Length;
         }
         set
         {
            // Allocates a new array of default elements; values written earlier are lost, and a
            // negative count throws OverflowException.
            _theObject.ResponseNumber = new Leadtools.ColorConversion.IccResponse16Number[value];
         }
      }
      FendeVio.IccResponseArrays IIccResponseArrays.Empty
      {
         get
         {
            // Returns a new wrapper and does not reset this instance.
            return new IccResponseArrays(Leadtools.ColorConversion.IccResponseArrays.Empty);
         }
      }
      string IIccResponseArrays.ToString()
      {
         return _theObject.ToString();
      }
   }
   /// <summary>
   /// Wrapper for a curve structure. The parameterless constructor starts from the library's Empty
   /// structure; set the arrays before Ctor.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.CrvStructure")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("016510C3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccCurveStructure :
      RalteRex.ObjectSafety,
      IIccCurveStructure
   {
      private Leadtools.ColorConversion.IccCurveStructure _theObject;

      public IccCurveStructure()
      {
         _theObject = Leadtools.ColorConversion.IccCurveStructure.Empty;
      }

      internal IccCurveStructure(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccCurveStructure)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccCurveStructure)value;
         }
      }
      void IIccCurveStructure.Ctor(FendeVio.IccMeasurementSignatureType measurementSignature)
      {
         // Passes the three current arrays, in the order MeasurementCount, MeasurementOfPatch,
         // RespArrays, together with the cast signature; the enum cast keeps the numeric value, so
         // both signature enums must match.
         _theObject = new Leadtools.ColorConversion.IccCurveStructure((Leadtools.ColorConversion.IccMeasurementSignatureType)measurementSignature, _theObject.MeasurementCount, _theObject.MeasurementOfPatch, _theObject.RespArrays);
      }
      IIccResponseArraysIndexProperty IIccCurveStructure.RespArrays
      {
         get
         {
            return new IccResponseArraysIndexProperty(_theObject.RespArrays);
         }
      }
      int IIccCurveStructure.RespArraysCount
      {
         get
         {
            return _theObject.RespArrays.Length;
         }
         set
         {
            // Resizing discards every response array already stored, so set the count before the
            // elements.
            _theObject.RespArrays = new Leadtools.ColorConversion.IccResponseArrays[value];
         }
      }
      IIccXyzNumberIndexProperty IIccCurveStructure.MeasurementOfPatch
      {
         get
         {
            return new IccXyzNumberIndexProperty(_theObject.MeasurementOfPatch);
         }
      }
      int IIccCurveStructure.MeasurementOfPatchCount
      {
         get
         {
            return _theObject.MeasurementOfPatch.Length;
         }
         set
         {
            _theObject.MeasurementOfPatch = new Leadtools.ColorConversion.IccXyzNumber[value];
         }
      }
      RalteRex.IInt32IndexProperty IIccCurveStructure.MeasurementCount
      {
         get
         {
            // A null array gives null rather than a wrapper.
            if (_theObject.MeasurementCount == null)
               return null;
            return new RalteRex.Int32IndexProperty(_theObject.MeasurementCount);
         }
      }
      int IIccCurveStructure.MeasurementCountLength
      {
         get
         {
            return _theObject.MeasurementCount.Length;
         }
         set
         {
            // Despite the Length name, this behaves like the Count properties: it allocates a
            // zero-filled int array of the given size and replaces the old one.
            _theObject.MeasurementCount = new int[value];
         }
      }
      FendeVio.IccMeasurementSignatureType IIccCurveStructure.MeasurementSignature
      {
         get
         {
            return (FendeVio.IccMeasurementSignatureType)_theObject.MeasurementSignature;
         }
         set
         {
            _theObject.MeasurementSignature = (Leadtools.ColorConversion.IccMeasurementSignatureType)value;
         }
      }
      FendeVio.IccCurveStructure IIccCurveStructure.Empty
      {
         get
         {
            return new IccCurveStructure(Leadtools.ColorConversion.IccCurveStructure.Empty);
         }
      }
      string IIccCurveStructure.ToString()
      {
         // Only reachable through the interface; ToString on the class itself is the default
         // object text.
         return _theObject.ToString();
      }

   }
}
