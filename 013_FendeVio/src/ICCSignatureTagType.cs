/*
 * Wraps a Leadtools IccSignatureTagType so COM clients can create one, read or write its integer
 * signature, get its text form and view it as a tag-type base. Every member forwards to the one
 * library instance held in _theObject. The public constructor fills that field with a default
 * instance, and Ctor later swaps it for a new one built from a given signature.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   /// <summary>
   /// ClassInterfaceType.None gives COM clients no class interface, so they reach these members
   /// only through IIccSignatureTagType, which is why each member is implemented explicitly.
   /// </summary>
   [ComVisible(true)]
   [Guid("016510DA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.SignatureTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccSignatureTagType : RalteRex.ObjectSafety, IIccSignatureTagType
   {
      private Leadtools.ColorConversion.IccSignatureTagType _theObject;
      public IccSignatureTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccSignatureTagType();

      }
      /// <summary>
      /// The cast throws InvalidCastException for any object that is not a library
      /// IccSignatureTagType; a null argument passes the cast and leaves _theObject null.
      /// </summary>
      internal IccSignatureTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccSignatureTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccSignatureTagType)value; }
      }
      
      /// <summary>
      /// Ctor replaces _theObject rather than changing it, so an object read earlier from TheObject
      /// still refers to the old instance.
      /// </summary>
      void IIccSignatureTagType.Ctor(int signature)
      {
         
         _theObject = new Leadtools.ColorConversion.IccSignatureTagType(signature);
      }
      
      int IIccSignatureTagType.Signature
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

      String IIccSignatureTagType.ToString()
      {

         return _theObject.ToString();
      }
      IIccTagTypeBase IIccSignatureTagType.IccTagTypeBase
      {
         get
         {
            // Returns null when no instance is wrapped, instead of building a base wrapper around
            // null.
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
