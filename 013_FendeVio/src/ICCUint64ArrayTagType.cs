/*
 * Wraps a Leadtools IccUint64ArrayTagType for COM, exposing its long Data array through an integer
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
   [Guid("016510DF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.Uint64ArrTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccUint64ArrayTagType : RalteRex.ObjectSafety, IIccUint64ArrayTagType
   {
      private Leadtools.ColorConversion.IccUint64ArrayTagType _theObject;
      public IccUint64ArrayTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccUint64ArrayTagType();

      }
      internal IccUint64ArrayTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccUint64ArrayTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccUint64ArrayTagType)value; }
      }
      
      void IIccUint64ArrayTagType.Ctor()
      {
         
         // The current Data is read before _theObject is replaced, so the new instance starts from
         // the old instance's array.
         _theObject = new Leadtools.ColorConversion.IccUint64ArrayTagType(_theObject.Data);
      }
      
      RalteRex.IInt32IndexProperty IIccUint64ArrayTagType.Data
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
      int IIccUint64ArrayTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new zero-filled long array; setting 5 gives five zeros,
            // discards the old values, and a negative value throws OverflowException.
            _theObject.Data = new long[value];
         }
      }
      
      String IIccUint64ArrayTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccUint64ArrayTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
