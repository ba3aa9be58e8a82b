/*
 * Wraps a Leadtools IccUint16ArrayTagType for COM and exposes its ushort Data array through an
 * integer index property. DataCount creates an array of a chosen length. This wrapper has no Ctor,
 * so the wrapped instance is the one made by a constructor or assigned through TheObject.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510DD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.Uint16ArrTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccUint16ArrayTagType : RalteRex.ObjectSafety, IIccUint16ArrayTagType
   {
      private Leadtools.ColorConversion.IccUint16ArrayTagType _theObject;
      public IccUint16ArrayTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccUint16ArrayTagType();

      }
      internal IccUint16ArrayTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccUint16ArrayTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccUint16ArrayTagType)value; }
      }
      
      RalteRex.IInt32IndexProperty IIccUint16ArrayTagType.Data
      {
         get
         {
            // A null array yields null rather than an index wrapper built around null.
            if (_theObject.Data == null)
            {
               return null;
            }
            else
            {
               return new RalteRex.Int32IndexProperty(_theObject.Data);
            }
         }
      }
      /// <summary>
      /// The getter throws NullReferenceException when Data is null, unlike the Data property
      /// above.
      /// </summary>
      int IIccUint16ArrayTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new zero-filled ushort array; setting 2 gives two zeros,
            // discards the old values, and a negative value throws OverflowException.
            _theObject.Data = new ushort[value];
         }
      }

      String IIccUint16ArrayTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccUint16ArrayTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
