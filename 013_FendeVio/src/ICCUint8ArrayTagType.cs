/*
 * Wraps a Leadtools IccUint8ArrayTagType for COM and exposes its byte Data array through a byte
 * index property. DataCount sets the array's length, and Ctor rebuilds the wrapped object from the
 * array Data holds when it is called. Ctor reads Data from the existing instance, so the public
 * constructor must have created one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510E0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.Uint8ArrTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccUint8ArrayTagType : RalteRex.ObjectSafety, IIccUint8ArrayTagType
   {
      private Leadtools.ColorConversion.IccUint8ArrayTagType _theObject;
      public IccUint8ArrayTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccUint8ArrayTagType();

      }
      internal IccUint8ArrayTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccUint8ArrayTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccUint8ArrayTagType)value; }
      }
      
      void IIccUint8ArrayTagType.Ctor()
      {
         
         // The current Data is read before _theObject is replaced, so the new instance starts from
         // the old instance's bytes.
         _theObject = new Leadtools.ColorConversion.IccUint8ArrayTagType(_theObject.Data);
      }
      
      RalteRex.IByteIndexProperty IIccUint8ArrayTagType.Data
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
               return new RalteRex.ByteIndexProperty(_theObject.Data);
            }
         }
      }
      /// <summary>
      /// The getter throws NullReferenceException when Data is null, unlike the Data property
      /// above.
      /// </summary>
      int IIccUint8ArrayTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new zero-filled byte array; setting 8 gives eight zero bytes,
            // discards the old ones, and a negative value throws OverflowException.
            _theObject.Data = new byte[value];
         }
      }
     
      String IIccUint8ArrayTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccUint8ArrayTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
