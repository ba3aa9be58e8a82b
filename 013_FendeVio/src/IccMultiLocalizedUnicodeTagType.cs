/*
 * Wraps three Leadtools types that make up a multi-localized Unicode tag for COM. A name record
 * holds a language code, country code, length and offset; a container holds an array of name
 * records and an array of Unicode characters; and the tag holds one container. A tag is built
 * bottom up: fill the records and characters in the container, call its Ctor with the record size,
 * then pass the container to the tag's Ctor, which unwraps it through TheObject. Integer arguments
 * are narrowed to ushort where the code casts them, so values outside 0 to 65535 wrap around
 * instead of failing.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.NameRecord")]
   [System.Runtime.InteropServices.Guid("016510CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccNameRecord :
      RalteRex.ObjectSafety,
      IIccNameRecord
   {
      private Leadtools.ColorConversion.IccNameRecord _theObject;

      /// <summary>
      /// Leaves _theObject at its type's default, not the library's Empty value, so Ctor or the
      /// internal constructor is what gives the record its values.
      /// </summary>
      public IccNameRecord()
      {
      }

      internal IccNameRecord(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccNameRecord)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccNameRecord)value;
         }
      }
      void IIccNameRecord.Ctor(int nameLanguageCode, int nameCountryCode, int nameLength, int nameOffset)
      {
         // All four arguments are narrowed with ushort casts; in the default unchecked context
         // 65537 becomes 1 and -1 becomes 65535.
         _theObject = new Leadtools.ColorConversion.IccNameRecord((ushort)nameLanguageCode, (ushort)nameCountryCode, (ushort)nameLength, (ushort)nameOffset);
      }
      int IIccNameRecord.NameOffset
      {
         get
         {
            return _theObject.NameOffset;
         }
         set
         {
            // Passed through as int with no ushort cast, unlike the Ctor arguments and the code
            // setters below.
            _theObject.NameOffset = value;
         }
      }
      int IIccNameRecord.NameLength
      {
         get
         {
            return _theObject.NameLength;
         }
         set
         {
            _theObject.NameLength = value;
         }
      }
      int IIccNameRecord.NameCountryCode
      {
         get
         {
            return _theObject.NameCountryCode;
         }
         set
         {
            // Narrowed to ushort, which keeps only the low 16 bits: 70000 is stored as 4464.
            _theObject.NameCountryCode = (ushort)value;
         }
      }
      int IIccNameRecord.NameLanguageCode
      {
         get
         {
            return _theObject.NameLanguageCode;
         }
         set
         {
            // Same narrowing as NameCountryCode.
            _theObject.NameLanguageCode = (ushort)value;
         }
      }
      FendeVio.IccNameRecord IIccNameRecord.Empty
      {
         get
         {
            return new IccNameRecord(Leadtools.ColorConversion.IccNameRecord.Empty);
         }
      }
      string IIccNameRecord.ToString()
      {
         return _theObject.ToString();
      }
   }
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.MultiU")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("016510CE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class IccMultiLocalizedUnicode :
      RalteRex.ObjectSafety,
      IIccMultiLocalizedUnicode
   {
      private Leadtools.ColorConversion.IccMultiLocalizedUnicode _theObject;

      public IccMultiLocalizedUnicode()
      {
         // Starts from Empty so that Ctor can read the arrays even before any have been assigned.
         _theObject = Leadtools.ColorConversion.IccMultiLocalizedUnicode.Empty;
      }
      internal IccMultiLocalizedUnicode(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccMultiLocalizedUnicode)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccMultiLocalizedUnicode)value;
         }
      }
      void IIccMultiLocalizedUnicode.Ctor(int nameRecordSize)
      {
         try
         {
            // Passes the record size with the current name records and characters; any library
            // exception is rethrown below as ArgumentException with only its message.
            _theObject = new Leadtools.ColorConversion.IccMultiLocalizedUnicode(nameRecordSize, _theObject.NameRecordsData, _theObject.UnicodeCharacters);
         }
         catch(System.Exception ex)
         {
            throw new System.ArgumentException(ex.Message);
         }
      }
      RalteRex.IInt32IndexProperty IIccMultiLocalizedUnicode.UnicodeCharacters
      {
         get
         {
            try
            {
               // A null array gives null; any other failure while wrapping surfaces as
               // ArgumentException.
               if (_theObject.UnicodeCharacters == null)
                  return null;
               return new RalteRex.Int32IndexProperty(_theObject.UnicodeCharacters);
            }
            catch(System.Exception ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }
      int IIccMultiLocalizedUnicode.UnicodeCharactersCount
      {
         get
         {
            return _theObject.UnicodeCharacters.Length;
         }
         set
         {
            // Characters are held as zero-filled ushort elements, which replace earlier ones.
            _theObject.UnicodeCharacters = new ushort[value];
         }
      }
      IIccNameRecordIndexProperty IIccMultiLocalizedUnicode.NameRecordsData
      {
         get
         {
            return new IccNameRecordIndexProperty(_theObject.NameRecordsData);
         }
      }
      int IIccMultiLocalizedUnicode.NameRecordsDataCount
      {
         get
         {
            return _theObject.NameRecordsData.Length;
         }
         set
         {
            // Resizing discards the name records stored before.
            _theObject.NameRecordsData = new Leadtools.ColorConversion.IccNameRecord[value];
         }
      }
      int IIccMultiLocalizedUnicode.NameRecordSize
      {
         get
         {
            // Read-only here; only Ctor sets the record size.
            return _theObject.NameRecordSize;
         }
      }
      FendeVio.IccMultiLocalizedUnicode IIccMultiLocalizedUnicode.Empty
      {
         get
         {
            return new IccMultiLocalizedUnicode(Leadtools.ColorConversion.IccMultiLocalizedUnicode.Empty);
         }
      }
      string IIccMultiLocalizedUnicode.ToString()
      {
         return _theObject.ToString();
      }
   }
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.MultiUTag")]
   [System.Runtime.InteropServices.Guid("016510CF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class IccMultiLocalizedUnicodeTagType :
      RalteRex.ObjectSafety,
      IIccMultiLocalizedUnicodeTagType
   {
      private Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType _theObject;

      public IccMultiLocalizedUnicodeTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType();
      }

      internal IccMultiLocalizedUnicodeTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType)value;
         }
      }
      void IIccMultiLocalizedUnicodeTagType.Ctor(FendeVio.IccMultiLocalizedUnicode multiLocalizedUnicode)
      {
         // Takes the container's library object through TheObject; a null container throws
         // NullReferenceException.
         _theObject = new Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType((Leadtools.ColorConversion.IccMultiLocalizedUnicode)multiLocalizedUnicode.TheObject);
      }
      FendeVio.IccMultiLocalizedUnicode IIccMultiLocalizedUnicodeTagType.MultiLocalizedUnicode
      {
         get
         {
            // Each read wraps the tag's current container in a new wrapper.
            return new IccMultiLocalizedUnicode(_theObject.MultiLocalizedUnicode);
         }
         set
         {
            _theObject.MultiLocalizedUnicode = (Leadtools.ColorConversion.IccMultiLocalizedUnicode)value.TheObject;
         }
      }
      string IIccMultiLocalizedUnicodeTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccMultiLocalizedUnicodeTagType.IccTagTypeBase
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
