/*
 * Wraps the Leadtools response curve set tag for COM around one response curve. The tag starts as
 * a new library tag, or is rebuilt by Ctor from an IccResponseCurve wrapper whose library object
 * is taken through TheObject. The same object is exposed through the base tag interface by
 * IccTagTypeBase.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.RespCrvSet16Tag")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("016510C5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccResponseCurveSet16TagType :
      RalteRex.ObjectSafety,
      IIccResponseCurveSet16TagType
   {
      private Leadtools.ColorConversion.IccResponseCurveSet16TagType _theObject;

      public IccResponseCurveSet16TagType()
      {
         _theObject = new Leadtools.ColorConversion.IccResponseCurveSet16TagType();
      }

      internal IccResponseCurveSet16TagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccResponseCurveSet16TagType)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccResponseCurveSet16TagType)value;
         }
      }
      void IIccResponseCurveSet16TagType.Ctor(FendeVio.IccResponseCurve responseCurve)
      {
         // Replaces the tag with one built from the curve's library object; a null argument throws
         // NullReferenceException.
         _theObject = new Leadtools.ColorConversion.IccResponseCurveSet16TagType((Leadtools.ColorConversion.IccResponseCurve)responseCurve.TheObject);
      }
      FendeVio.IccResponseCurve IIccResponseCurveSet16TagType.ResponseCurve
      {
         get
         {
            // Each read wraps the tag's current curve in a new IccResponseCurve.
            return new IccResponseCurve(_theObject.ResponseCurve);
         }
         set
         {
            // Stores the library object behind value; value must not be null.
            _theObject.ResponseCurve = (Leadtools.ColorConversion.IccResponseCurve)value.TheObject;
         }
      }
      string IIccResponseCurveSet16TagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccResponseCurveSet16TagType.IccTagTypeBase
      {
         get
         {
            // Builds a base view with no null check of TheObject.
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
