/*
 * Wraps the Leadtools view condition for COM: absolute illuminant and surround values as XYZ
 * numbers, plus a standard illuminant type. XYZ values travel as IccXyzNumber wrappers, which are
 * unwrapped through TheObject before they are stored and rewrapped in a new wrapper on each read.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("016510C6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.ViewCondition")]
   public class IccViewCondition :
      RalteRex.ObjectSafety,
      IIccViewCondition
   {
      private Leadtools.ColorConversion.IccViewCondition _theObject;

      /// <summary>
      /// Does not start from Empty, so the wrapped value stays at its type's default until Ctor, a
      /// setter or the internal constructor supplies one.
      /// </summary>
      public IccViewCondition()
      {
      }

      internal IccViewCondition(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccViewCondition)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccViewCondition)value;
         }
      }
      void IIccViewCondition.Ctor(FendeVio.IccXyzNumber absIlluminant, FendeVio.IccXyzNumber absSurround, FendeVio.IccStandardIlluminantType illuminantType)
      {
         // Both XYZ arguments must be non-null wrappers whose TheObject casts to the library XYZ
         // type; the illuminant enum is converted by numeric value.
         _theObject = new Leadtools.ColorConversion.IccViewCondition((Leadtools.ColorConversion.IccXyzNumber)absIlluminant.TheObject, (Leadtools.ColorConversion.IccXyzNumber)absSurround.TheObject, (Leadtools.ColorConversion.IccStandardIlluminantType)illuminantType);
      }
      FendeVio.IccStandardIlluminantType IIccViewCondition.IlluminantType
      {
         get
         {
            return (FendeVio.IccStandardIlluminantType)_theObject.IlluminantType;
         }
         set
         {
            // Numeric cast between the two enums, with no range check.
            _theObject.IlluminantType = (Leadtools.ColorConversion.IccStandardIlluminantType)value;
         }
      }
      FendeVio.IccXyzNumber IIccViewCondition.AbsSurround
      {
         get
         {
            // Returns a new wrapper around the current surround value on each read.
            return new IccXyzNumber(_theObject.AbsSurround);
         }
         set
         {
            _theObject.AbsSurround = (Leadtools.ColorConversion.IccXyzNumber)value.TheObject;
         }
      }
      FendeVio.IccXyzNumber IIccViewCondition.AbsIlluminant
      {
         get
         {
            return new IccXyzNumber(_theObject.AbsIlluminant);
         }
         set
         {
            _theObject.AbsIlluminant = (Leadtools.ColorConversion.IccXyzNumber)value.TheObject;
         }
      }
      FendeVio.IccViewCondition IIccViewCondition.Empty
      {
         get
         {
            // New wrapper around the library's Empty value; this instance is not changed.
            return new IccViewCondition(Leadtools.ColorConversion.IccViewCondition.Empty);
         }
      }
      string IIccViewCondition.ToString()
      {
         return _theObject.ToString();
      }
   }
}
