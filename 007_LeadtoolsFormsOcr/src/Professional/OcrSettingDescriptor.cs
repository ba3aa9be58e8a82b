/*
 * Describes one OCR engine setting: its name, display name, value type and the limits that type
 * carries. Those limits can be integer or double ranges, string rules, enum member names, or the
 * start or end of a settings category. Instances come only from the internal static factories.
 * Each factory sets the name, the value type and its own fields, and leaves the rest at their
 * defaults. The getters expose these values read-only, and GetEnumMemberValues derives numeric
 * enum values from the stored member names.
 */
using System;
using System.Drawing.Design;


namespace Leadtools.Forms.Ocr.Professional
{
	public partial class OcrSettingDescriptor : MarshalByRefObject, IOcrSettingDescriptor
   {
      private string _name;
      /// <summary>
      /// Decides which of the other fields carry meaning; it has no public getter here, and
      /// GetEnumMemberValues checks it before reading the enum fields.
      /// </summary>
      private OcrSettingValueType _valueType;
      private string _friendlyName;
      private string _units;
      private int _integerMinimumValue;
      private int _integerMaximumValue;
      private bool _enumIsFlags;
      /// <summary>
      /// Set only by FromEnum, so it stays null on every other kind of descriptor.
      /// </summary>
      private string[] _enumMemberFriendlyNames;
      private double _doubleMinimumValue;
      private double _doubleMaximumValue;
      private bool _stringNullAllowed;
      private int _stringMaximumLength;

      #region Properties
      public virtual string Name
      {
         get { return _name; }
      }
      
      public virtual string FriendlyName
      {
         get { return _friendlyName; }
      }

      public virtual string Units
      {
         get { return _units; }
      }

      public virtual int IntegerMinimumValue
      {
         get { return _integerMinimumValue; }
      }

      public virtual int IntegerMaximumValue
      {
         get { return _integerMaximumValue; }
      }

      public virtual bool EnumIsFlags
      {
         get { return _enumIsFlags; }
      }

      /// <summary>
      /// Returns the stored array itself, in the order the names appeared in the comma-separated
      /// string given to FromEnum; it is null for non-enum descriptors.
      /// </summary>
      public virtual string[] GetEnumMemberFriendlyNames()
      {
         return _enumMemberFriendlyNames;
      }
      
      /// <summary>
      /// Derives each member's value from its position alone: position 0 is 0, and later positions
      /// count up by one, or for flags take successive single bits. With four names, a plain enum
      /// gives 0, 1, 2, 3 and a flags enum gives 0, 1, 2, 4.
      /// </summary>
      public virtual int[] GetEnumMemberValues()
      {
         if (_valueType != OcrSettingValueType.Enum)
         {
            throw new InvalidOperationException("Must be used on a setting with type OcrSettingValueType.Enum");
         }

         // Split always returns at least one element, so count is at least 1 and writing values[0]
         // stays in range.
         int count = _enumMemberFriendlyNames.Length;

         int[] values = new int[count];
         values[0] = 0;         

         for (int i = 1; i < count; i++)
         {
            if (_enumIsFlags)
            {
               int val = (i == 0) ? 0 : 1 << (i - 1);
               values[i] = val;
            }
            else
            {
               values[i] = i;
            }
         }
         
         return values;
      }
      
      public virtual double DoubleMinimumValue
      {
         get { return _doubleMinimumValue; }
      }

      public virtual double DoubleMaximumValue
      {
         get { return _doubleMaximumValue; }
      }

      public virtual bool StringNullAllowed
      {
         get { return _stringNullAllowed; }
      }      

      public virtual int StringMaximumLength
      {
         get { return _stringMaximumLength; }
      }
      #endregion

      /// <summary>
      /// Private so that descriptors come only from the factories below, which fill the fields
      /// after construction.
      /// </summary>
      private OcrSettingDescriptor()
      {
      }

      /// <summary>
      /// Marks the start of a category; Units and all range fields stay at their defaults.
      /// </summary>
      internal static OcrSettingDescriptor BeginCategory(String name, String friendlyName)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.CategoryBegin;
         desc._friendlyName = friendlyName;
         return desc;
      }
      
      /// <summary>
      /// Closes a category; only the name and type are set, so FriendlyName is null.
      /// </summary>
      internal static OcrSettingDescriptor EndCategory(String name)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.CategoryEnd;
         return desc;
      }
      
      /// <summary>
      /// Stores both bounds exactly as passed, with no ordering check between them, together with
      /// the units label.
      /// </summary>
      internal static OcrSettingDescriptor FromInteger(String name, String friendlyName, String units,
         int integerMinimumValue, int integerMaximumValue)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.Integer;
         desc._friendlyName = friendlyName;
         desc._units = units;
         desc._integerMinimumValue = integerMinimumValue;
         desc._integerMaximumValue = integerMaximumValue;
         return desc;
      }
      
      internal static OcrSettingDescriptor FromEnum(String name, String friendlyName, 
         bool enumIsFlags, String enumMemberFriendlyNames)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.Enum;
         desc._friendlyName = friendlyName;
         desc._enumIsFlags = enumIsFlags;

         char[] separator = new char[] { ',' };         
         // Splits on commas without trimming, so "Low, High" gives "Low" and " High". An empty
         // string gives one empty name, and a null string throws.
         desc._enumMemberFriendlyNames = enumMemberFriendlyNames.Split(separator);

         return desc;
      }
      
      internal static OcrSettingDescriptor FromDouble(String name, String friendlyName, String units,
         double doubleMinimumValue, double doubleMaximumValue)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.Double;
         desc._friendlyName = friendlyName;
         desc._units = units;
         desc._doubleMinimumValue = doubleMinimumValue;
         desc._doubleMaximumValue = doubleMaximumValue;
         return desc;
      }
      
      internal static OcrSettingDescriptor FromBoolean(String name, String friendlyName)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.Boolean;
         desc._friendlyName = friendlyName;
         return desc;
      }
      
      internal static OcrSettingDescriptor FromCharacter(String name, String friendlyName)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.Character;
         desc._friendlyName = friendlyName;
         return desc;
      }
      
      /// <summary>
      /// Records whether null is an accepted value and the length limit; Units stays null.
      /// </summary>
      internal static OcrSettingDescriptor FromString(String name, String friendlyName,            
         bool stringNullAllowed, int stringMaximumLength)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.String;
         desc._friendlyName = friendlyName;         
         desc._stringNullAllowed = stringNullAllowed;
         desc._stringMaximumLength = stringMaximumLength;
         return desc;
      }
      
      /// <summary>
      /// Like FromBoolean and FromCharacter, this sets only the name, the type and the friendly
      /// name.
      /// </summary>
      internal static OcrSettingDescriptor FromRectangle(String name, String friendlyName)
      {
         OcrSettingDescriptor desc = null;
         desc = new OcrSettingDescriptor();
         // Fill
         desc._name = name;
         desc._valueType = OcrSettingValueType.Rectangle;
         desc._friendlyName = friendlyName;
         return desc;
     }
   }
}
