/*
 * Wraps the Leadtools response curve for COM: a channel count, an array of response data offsets
 * and an array of curve structures. Callers size each array with its Count property, fill it
 * through its index property, then call Ctor with the channel count, which rebuilds the library
 * object from those arrays.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.RespCrv")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("016510C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccResponseCurve :
      RalteRex.ObjectSafety,
      IIccResponseCurve
   {
      private Leadtools.ColorConversion.IccResponseCurve _theObject;

      public IccResponseCurve()
      {
         _theObject = Leadtools.ColorConversion.IccResponseCurve.Empty;
      }

      internal IccResponseCurve(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccResponseCurve)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccResponseCurve)value;
         }
      }
      void IIccResponseCurve.Ctor(int channelsCount)
      {
         // channelsCount is narrowed with a ushort cast, so in the default unchecked context 70000
         // becomes 4464 and -1 becomes 65535; the arrays passed are whatever the instance holds at
         // this moment.
         _theObject = new Leadtools.ColorConversion.IccResponseCurve((ushort)channelsCount, _theObject.ResponseDataOffsets, _theObject.CurveStructure);
      }
      IIccCurveStructureIndexProperty IIccResponseCurve.CurveStructure
      {
         get
         {
            // Wraps the array with no null check.
            return new IccCurveStructureIndexProperty(_theObject.CurveStructure);
         }
      }
      int IIccResponseCurve.CurveStructureCount
      {
         get
         {
            return _theObject.CurveStructure.Length;
         }
         set
         {
            // New array of default curve structures; those stored before are lost.
            _theObject.CurveStructure = new Leadtools.ColorConversion.IccCurveStructure[value];
         }
      }
      RalteRex.IInt32IndexProperty IIccResponseCurve.ResponseDataOffsets
      {
         get
         {
            // A null array gives null rather than a wrapper.
            if (_theObject.ResponseDataOffsets == null)
               return null;
            return new RalteRex.Int32IndexProperty(_theObject.ResponseDataOffsets);
         }
      }
      int IIccResponseCurve.ResponseDataOffsetsCount
      {
         get
         {
            return _theObject.ResponseDataOffsets.Length;
         }
         set
         {
            // Zero-filled offsets of the given length; a negative count throws OverflowException.
            _theObject.ResponseDataOffsets = new int[value];
         }
      }
      int IIccResponseCurve.ChannelsCount
      {
         get
         {
            return _theObject.ChannelsCount;
         }
         set
         {
            // Same ushort narrowing as Ctor.
            _theObject.ChannelsCount = (ushort)value;
         }
      }
      FendeVio.IccResponseCurve IIccResponseCurve.Empty
      {
         get
         {
            return new IccResponseCurve(Leadtools.ColorConversion.IccResponseCurve.Empty);
         }
      }
      string IIccResponseCurve.ToString()
      {
         return _theObject.ToString();
      }
   }
}
