/*
 * Wraps three chromaticity types from the Leadtools colour-conversion library for COM clients:
 * per-channel coordinates, a chromaticity that holds an array of those coordinates and a colorant
 * type, and a chromaticity tag that holds one chromaticity. Each class keeps its library object in
 * _theObject and exposes it untyped through TheObject, which the next level up casts back when it
 * builds its own library object. Arrays are built in a fixed order: set a Count property, fill the
 * elements through the index property, then call Ctor, which rebuilds the library object from the
 * arrays held at that moment. Every member is an explicit interface implementation, and
 * ClassInterfaceType.None is set, so COM clients reach members only through the implemented
 * interfaces.
 */
namespace FendeVio
{
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.ChannelCords")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("016510C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IccChannelCoordinates :
      RalteRex.ObjectSafety,
      IIccChannelCoordinates
   {
      /// <summary>
      /// Library object that every member reads and writes; the parameterless constructor starts it
      /// at the library's Empty value.
      /// </summary>
      private Leadtools.ColorConversion.IccChannelCoordinates _theObject;

      public IccChannelCoordinates()
      {
         _theObject = Leadtools.ColorConversion.IccChannelCoordinates.Empty;
      }

      /// <summary>
      /// Lets other wrappers adopt an existing library object; the cast throws InvalidCastException
      /// if theObject is of another type.
      /// </summary>
      internal IccChannelCoordinates(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccChannelCoordinates)theObject;
      }

      /// <summary>
      /// Untyped handle that sibling wrappers cast back to the library type, as the tag's Ctor
      /// below does with its chromaticity argument.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccChannelCoordinates)value;
         }
      }
      /// <summary>
      /// Builds a new library object from the Coordinates array held now. For example, set
      /// CoordinatesCount = 3, write three elements, then call Ctor.
      /// </summary>
      void IIccChannelCoordinates.Ctor()
      {
         _theObject = new Leadtools.ColorConversion.IccChannelCoordinates(_theObject.Coordinates);
      }
      RalteRex.IInt32IndexProperty IIccChannelCoordinates.Coordinates
      {
         get
         {
            // A null array yields a null index property rather than a wrapper.
            if (_theObject.Coordinates == null)
               return null;
            return new RalteRex.Int32IndexProperty(_theObject.Coordinates);
         }
      }
      int IIccChannelCoordinates.CoordinatesCount
      {
         get
         {
            // Reads Length with no null check, so a null array raises NullReferenceException here.
            return _theObject.Coordinates.Length;
         }
         set
         {
            // Replaces the array with a new zero-filled one of the given length, which discards
            // values already written; a negative value throws OverflowException.
            _theObject.Coordinates = new int[value];
         }
      }
      FendeVio.IccChannelCoordinates IIccChannelCoordinates.Empty
      {
         get
         {
            // Each read builds a new wrapper around the library's Empty value; this instance is
            // not changed.
            return new IccChannelCoordinates(Leadtools.ColorConversion.IccChannelCoordinates.Empty);
         }
      }
      /// <summary>
      /// Reachable only through the interface: calling ToString on the class itself gives the
      /// default object text, not the library's text.
      /// </summary>
      string IIccChannelCoordinates.ToString()
      {
         return _theObject.ToString();
      }
   }
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.Chromaticity")]
   [System.Runtime.InteropServices.Guid("016510C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class IccChromaticity :
      RalteRex.ObjectSafety,
      IIccChromaticity
   {
      private Leadtools.ColorConversion.IccChromaticity _theObject;

      public IccChromaticity()
      {
         _theObject = Leadtools.ColorConversion.IccChromaticity.Empty;
      }
      internal IccChromaticity(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccChromaticity)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccChromaticity)value;
         }
      }
      /// <summary>
      /// Builds a new library chromaticity from colorantType and the current Channels array, so
      /// ChannelsCount and the channel elements must be set before this call.
      /// </summary>
      void IIccChromaticity.Ctor(FendeVio.IccColorantsType colorantType)
      {
         // Enum casts map by numeric value, so the two IccColorantsType enums must use the same
         // numbering.
         _theObject = new Leadtools.ColorConversion.IccChromaticity((Leadtools.ColorConversion.IccColorantsType)colorantType, _theObject.Channels);
      }
      IIccChannelCoordinatesIndexProperty IIccChromaticity.Channels
      {
         get
         {
            return new IccChannelCoordinatesIndexProperty(_theObject.Channels);
         }
      }
      int IIccChromaticity.ChannelsCount
      {
         get
         {
            return _theObject.Channels.Length;
         }
         set
         {
            // New array of default elements; channels stored earlier are dropped.
            _theObject.Channels = new Leadtools.ColorConversion.IccChannelCoordinates[value];
         }
      }
      FendeVio.IccColorantsType IIccChromaticity.ColorantType
      {
         get
         {
            return (FendeVio.IccColorantsType)_theObject.ColorantType;
         }
         set
         {
            _theObject.ColorantType = (Leadtools.ColorConversion.IccColorantsType)value;
         }
      }
      FendeVio.IccChromaticity IIccChromaticity.Empty
      {
         get
         {
            return new FendeVio.IccChromaticity(Leadtools.ColorConversion.IccChromaticity.Empty);
         }
      }
      string IIccChromaticity.ToString()
      {
         return _theObject.ToString();
      }
   }
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXClrConv.ChromTag")]
   [System.Runtime.InteropServices.Guid("016510CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class IccChromaticityTagType :
      RalteRex.ObjectSafety,
      IIccChromaticityTagType
   {
      private Leadtools.ColorConversion.IccChromaticityTagType _theObject;

      public IccChromaticityTagType()
      {
         // Unlike the two classes above, starts from a newly constructed tag rather than an Empty
         // value.
         _theObject = new Leadtools.ColorConversion.IccChromaticityTagType();
      }
      internal IccChromaticityTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccChromaticityTagType)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ColorConversion.IccChromaticityTagType)value;
         }
      }
      void IIccChromaticityTagType.Ctor(FendeVio.IccChromaticity chromaticity)
      {
         // Takes the library object out of the chromaticity wrapper; a null argument throws
         // NullReferenceException before the library constructor runs.
         _theObject = new Leadtools.ColorConversion.IccChromaticityTagType((Leadtools.ColorConversion.IccChromaticity)chromaticity.TheObject);
      }
      FendeVio.IccChromaticity IIccChromaticityTagType.Chromaticity
      {
         get
         {
            // Each read wraps the tag's current chromaticity in a new wrapper.
            return new FendeVio.IccChromaticity(_theObject.Chromaticity);
         }
         set
         {
            _theObject.Chromaticity = (Leadtools.ColorConversion.IccChromaticity)value.TheObject;
         }
      }
      string IIccChromaticityTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccChromaticityTagType.IccTagTypeBase
      {
         get
         {
            // Checks the virtual TheObject property rather than the field, so an override decides
            // whether a base view is produced.
            if (TheObject == null)
               return null;
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
