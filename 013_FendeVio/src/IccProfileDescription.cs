/*
 * Wraps the library's profile description for COM, forwarding the device signatures, technology,
 * attributes and localized descriptions to one held library object. A description is built in
 * steps: size DeviceAttributes with DeviceAttributesCount, fill it, then call Ctor with the
 * remaining values, which constructs a new library description. The technology value crosses
 * between this assembly's IccTechnologySignatureType and the library's enum by casting. The two
 * localized descriptions are passed as the library objects inside their wrappers.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;

namespace FendeVio
{
   /// <summary>
   /// COM wrapper for a profile description. The parameterless constructor starts from the
   /// library's Empty description.
   /// </summary>
   [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXClrConv.ProfDesc"), Guid("016510D6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccProfileDescription : ObjectSafety, IIccProfileDescription
   {
      /// <summary>
      /// Whatever DeviceAttributesCount sets on this object is what Ctor later reads.
      /// </summary>
      private Leadtools.ColorConversion.IccProfileDescription _theObject;

      public IccProfileDescription() 
      {
         _theObject = Leadtools.ColorConversion.IccProfileDescription.Empty;
      }

      internal IccProfileDescription(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccProfileDescription)theObject;
      }

      public virtual Object TheObject
      {
         get{return(_theObject);}
         internal set{_theObject = (Leadtools.ColorConversion.IccProfileDescription) (value);}
      }

      /// <summary>
      /// The technology value is cast by its numeric value and either description may be null;
      /// values set earlier through the other properties are replaced by these arguments.
      /// </summary>
      void IIccProfileDescription.Ctor(int deviceManufacturerSignature, int deviceModelSignature, IccTechnologySignatureType deviceTechnologyInformation, IccMultiLocalizedUnicodeTagType deviceManufacturerDescription, IccMultiLocalizedUnicodeTagType deviceModelDescription)
	  {
		  // Reads DeviceAttributes from the current object, so set DeviceAttributesCount and fill
		  // the attributes before this call.
		  _theObject = new Leadtools.ColorConversion.IccProfileDescription(deviceManufacturerSignature, deviceModelSignature, _theObject.DeviceAttributes, (Leadtools.ColorConversion.IccTechnologySignatureType)deviceTechnologyInformation,
			  deviceManufacturerDescription == null ? null : (Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType)deviceManufacturerDescription.TheObject, deviceModelDescription == null ? null : (Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType)deviceModelDescription.TheObject);
	  }

       IccMultiLocalizedUnicodeTagType IIccProfileDescription.DeviceModelDescription
       {
           get
           {
               // Never returns null; the description, even when null, goes to a new wrapper.
               return new IccMultiLocalizedUnicodeTagType(_theObject.DeviceModelDescription);
           }
           set
           {
               _theObject.DeviceModelDescription = value == null?null:(Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType)value.TheObject;
           }
       }

       IccMultiLocalizedUnicodeTagType IIccProfileDescription.DeviceManufacturerDescription
       {
           get
           {
               return new IccMultiLocalizedUnicodeTagType(_theObject.DeviceManufacturerDescription);
           }
           set
           {
               // Null clears the manufacturer description; otherwise the wrapper's library object
               // is stored.
               _theObject.DeviceManufacturerDescription = value == null ? null : (Leadtools.ColorConversion.IccMultiLocalizedUnicodeTagType)value.TheObject;
           }
       }

       IccTechnologySignatureType IIccProfileDescription.DeviceTechnologyInformation
       {
           get
           {
               // Converts by underlying value, so the two enums must keep the same numbers for
               // each member; a value with no match still passes through unchanged.
               return (FendeVio.IccTechnologySignatureType)_theObject.DeviceTechnologyInformation;
           }
           set
           {
               _theObject.DeviceTechnologyInformation = (Leadtools.ColorConversion.IccTechnologySignatureType)value;
           }
       }

       IByteIndexProperty IIccProfileDescription.DeviceAttributes
       {
           get 
           {
               if (this._theObject.DeviceAttributes == null)
               {
                   return null;
               }

               return new ByteIndexProperty(this._theObject.DeviceAttributes);
           }
       }

       int IIccProfileDescription.DeviceAttributesCount
       {
           get
           {
               // Throws NullReferenceException when there are no attributes, while
               // DeviceAttributes returns null.
               return _theObject.DeviceAttributes.Length;
           }
           set
           {
               // Discards the old attributes; DeviceAttributesCount = 8 gives eight zero bytes for
               // Ctor to pass on.
               _theObject.DeviceAttributes = new byte[value];
           }
       }

       int IIccProfileDescription.DeviceModelSignature
       {
           get
           {
               return _theObject.DeviceModelSignature;
           }
           set
           {
               _theObject.DeviceModelSignature = value;
           }
       }

       int IIccProfileDescription.DeviceManufacturerSignature
       {
           get
           {
               return _theObject.DeviceManufacturerSignature;
           }
           set
           {
               _theObject.DeviceManufacturerSignature = value;
           }
       }

       IccProfileDescription IIccProfileDescription.Empty
       {
           get
           {
               // Returns a fresh wrapper around the library's Empty each time; it does not read
               // this instance.
               return new IccProfileDescription(Leadtools.ColorConversion.IccProfileDescription.Empty);
           }
       }
 
       string IIccProfileDescription.ToString()
       {
           return _theObject.ToString();
       }
    }
}
