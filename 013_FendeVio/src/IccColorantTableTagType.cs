/*
 * Wraps the Leadtools colorant table tag for COM as an array of colorant table entries.
 * ColorantsDataCount sizes the array, entries are stored through ColorantsData, and Ctor then
 * rebuilds the tag from that array.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.ClrantTblTag")]
   [System.Runtime.InteropServices.Guid("016510CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccColorantTableTagType :
      RalteRex.ObjectSafety,
      IIccColorantTableTagType
   {
      private Leadtools.ColorConversion.IccColorantTableTagType _theObject;

      public IccColorantTableTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccColorantTableTagType();
      }

      internal IccColorantTableTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccColorantTableTagType)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccColorantTableTagType)value;
         }
      }
      void IIccColorantTableTagType.Ctor()
      {
         // Uses the current ColorantsData array, so entries must already be in place.
         _theObject = new Leadtools.ColorConversion.IccColorantTableTagType(_theObject.ColorantsData);
      }
      FendeVio.IIccColorantTableDataIndexProperty IIccColorantTableTagType.ColorantsData
      {
         get
         {
            return new IccColorantTableDataIndexProperty(_theObject.ColorantsData);
         }
      }
      int IIccColorantTableTagType.ColorantsDataCount
      {
         get
         {
            return _theObject.ColorantsData.Length;
         }
         set
         {
            // New array of default entries; entries stored earlier are dropped.
            _theObject.ColorantsData = new Leadtools.ColorConversion.IccColorantTableData[value];
         }
      }
      string IIccColorantTableTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccColorantTableTagType.IccTagTypeBase
      {
         get
         {
            // Builds a base view with no null check of TheObject, unlike the other tag wrappers.
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
