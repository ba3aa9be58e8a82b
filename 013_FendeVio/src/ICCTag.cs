/*
 * Exposes the Leadtools IccTag to COM: a tag entry's signature, offset and size, plus the
 * library's static tag-signature constants as read-only properties. The constant properties read
 * static library members and never touch _theObject, so they work on any instance at any time.
 * Size, Offset, Signature and ToString forward to _theObject, which the public constructor leaves
 * null. A COM client must call Ctor first, or receive the wrapper from code using the internal
 * constructor, before using them. Empty hands back a fresh wrapper around the library's Empty tag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   /// <summary>
   /// ClassInterfaceType.None leaves COM clients only the IIccTag interface, so every member below
   /// is an explicit implementation of it.
   /// </summary>
   [ComVisible(true)]
   [Guid("016510E3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.Tag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccTag : RalteRex.ObjectSafety,IIccTag
   {
      /// <summary>
      /// Stays null after the public constructor until Ctor, the internal constructor or the
      /// TheObject setter assigns it.
      /// </summary>
      private Leadtools.ColorConversion.IccTag _theObject;

      /// <summary>
      /// Unlike the tag-type wrappers in this namespace, this constructor creates no library
      /// object, because a library IccTag here is only ever built with a signature, offset and
      /// size, which Ctor supplies.
      /// </summary>
      public IccTag()
      {
      }
      /// <summary>
      /// Wraps an existing library tag, for example one taken from an IccTagList; the cast throws
      /// InvalidCastException for any other type.
      /// </summary>
      internal IccTag(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccTag)theObject;
      }
      /// <summary>
      /// Virtual and publicly readable, so other wrappers can unwrap the library object; only code
      /// in this assembly can replace it, and the setter's cast rejects any other type with
      /// InvalidCastException.
      /// </summary>
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccTag)value; }
      }
      
      /// <summary>
      /// This and each following signature property up to ViewingConditionsTag return a static
      /// library value and ignore _theObject, so a client can read them before Ctor is called, for
      /// example to pick the signature it then passes to Ctor.
      /// </summary>
      int IIccTag.AToB0Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.AToB0Tag;
         }
      }
      int IIccTag.AToB1Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.AToB1Tag;
         }
      }
      int IIccTag.AToB2Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.AToB2Tag;
         }
      }
      int IIccTag.BlueMatrixColumnTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.BlueMatrixColumnTag;
         }
      }
      int IIccTag.BlueTRCTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.BlueTRCTag;
         }
      }
      int IIccTag.BToA0Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.BToA0Tag;
         }
      }
      int IIccTag.BToA1Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.BToA1Tag;
         }
      }
      int IIccTag.BToA2Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.BToA2Tag;
         }
      }
      int IIccTag.CalibrationDateTimeTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.CalibrationDateTimeTag;
         }
      }
      int IIccTag.CharTargetTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.CharTargetTag;
         }
      }
      int IIccTag.ChromaticAdaptationTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ChromaticAdaptationTag;
         }
      }
      int IIccTag.ChromaticityTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ChromaticityTag;
         }
      }
      int IIccTag.ColorantOrderTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ColorantOrderTag;
         }
      }
      int IIccTag.ColorantTableTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ColorantTableTag;
         }
      }
      int IIccTag.ColorantTableOutTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ColorantTableOutTag;
         }
      }
      int IIccTag.CopyrightTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.CopyrightTag;
         }
      }
      int IIccTag.DeviceMfgDescTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.DeviceMfgDescTag;
         }
      }
      int IIccTag.DeviceModelDescTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.DeviceModelDescTag;
         }
      }
      int IIccTag.GamutTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.GamutTag;
         }
      }
      int IIccTag.GrayTRCTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.GrayTRCTag;
         }
      }
      int IIccTag.GreenMatrixColumnTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.GreenMatrixColumnTag;
         }
      }
      int IIccTag.GreenTRCTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.GreenTRCTag;
         }
      }
      int IIccTag.LuminanceTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.LuminanceTag;
         }
      }
      int IIccTag.MeasurementTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.MeasurementTag;
         }
      }
      int IIccTag.MediaBlackPointTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.MediaBlackPointTag;
         }
      }
      int IIccTag.MediaWhitePointTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.MediaWhitePointTag;
         }
      }
      int IIccTag.NamedColor2Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.NamedColor2Tag;
         }
      }
      int IIccTag.OutputResponseTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.OutputResponseTag;
         }
      }
      int IIccTag.Preview0Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.Preview0Tag;
         }
      }
      int IIccTag.Preview1Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.Preview1Tag;
         }
      }
      int IIccTag.Preview2Tag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.Preview2Tag;
         }
      }
      int IIccTag.ProfileDescriptionTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ProfileDescriptionTag;
         }
      }
      int IIccTag.ProfileSequenceDescTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ProfileSequenceDescTag;
         }
      }
      int IIccTag.RedMatrixColumnTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.RedMatrixColumnTag;
         }
      }
      int IIccTag.RedTRCTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.RedTRCTag;
         }
      }
      int IIccTag.TechnologyTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.TechnologyTag;
         }
      }
      int IIccTag.ViewingCondDescTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ViewingCondDescTag;
         }
      }
      int IIccTag.ViewingConditionsTag
      {
         get
         {
            return Leadtools.ColorConversion.IccTag.ViewingConditionsTag;
         }
      }
      
      /// <summary>
      /// The three values go straight to the library constructor, and the new instance replaces any
      /// tag wrapped before, so repeated calls each start a fresh tag.
      /// </summary>
      void IIccTag.Ctor(int signature, int offset, int size)
      {
         
         _theObject = new Leadtools.ColorConversion.IccTag(signature, offset, size);
      }
      
      /// <summary>
      /// Size, Offset and Signature read and write the wrapped tag directly; on a wrapper made by
      /// the public constructor they throw NullReferenceException until Ctor has run.
      /// </summary>
      int IIccTag.Size
      {
         get
         {
            return _theObject.Size;
         }
         set
         {
            _theObject.Size = value;
         }
      }
      int IIccTag.Offset
      {
         get
         {
            return _theObject.Offset;
         }
         set
         {
            _theObject.Offset = value;
         }
      }
      int IIccTag.Signature
      {
         get
         {
            return _theObject.Signature;
         }
         set
         {
            _theObject.Signature = value;
         }
      }
      
      /// <summary>
      /// Builds a new wrapper on each read around the library's static Empty tag; reading it leaves
      /// this instance and its _theObject unchanged.
      /// </summary>
      IccTag IIccTag.Empty
      {
         get
         {
            return new IccTag(Leadtools.ColorConversion.IccTag.Empty);
         }
      }



      /// <summary>
      /// Throws NullReferenceException when no tag is wrapped, for the same reason as Size.
      /// </summary>
      String IIccTag.ToString()
      {
         return _theObject.ToString();
      }
   }
}
