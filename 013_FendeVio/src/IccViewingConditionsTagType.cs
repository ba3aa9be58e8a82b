/*
 * Wraps the Leadtools viewing conditions tag for COM around one view condition. Ctor and the
 * ViewCondition setter unwrap an IccViewCondition through TheObject. The getter wraps the stored
 * value in a new IccViewCondition, and IccTagTypeBase exposes the same library object through the
 * base tag interface.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.ViewCondTag")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("016510C7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccViewingConditionsTagType :
      RalteRex.ObjectSafety,
      IIccViewingConditionsTagType
   {
      private Leadtools.ColorConversion.IccViewingConditionsTagType _theObject;

      public IccViewingConditionsTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccViewingConditionsTagType();
      }

      internal IccViewingConditionsTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccViewingConditionsTagType)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccViewingConditionsTagType)value;
         }
      }
      void IIccViewingConditionsTagType.Ctor(FendeVio.IccViewCondition viewCondition)
      {
         // A null viewCondition throws NullReferenceException before the library constructor runs.
         _theObject = new Leadtools.ColorConversion.IccViewingConditionsTagType((Leadtools.ColorConversion.IccViewCondition)viewCondition.TheObject);
      }
      FendeVio.IccViewCondition IIccViewingConditionsTagType.ViewCondition
      {
         get
         {
            // Each read builds a new wrapper around the tag's current condition.
            return new IccViewCondition(_theObject.ViewCondition);
         }
         set
         {
            _theObject.ViewCondition = (Leadtools.ColorConversion.IccViewCondition)value.TheObject;
         }
      }
      string IIccViewingConditionsTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccViewingConditionsTagType.IccTagTypeBase
      {
         get
         {
            // Returns null rather than a base view when TheObject is null.
            if (TheObject == null)
               return null;
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
