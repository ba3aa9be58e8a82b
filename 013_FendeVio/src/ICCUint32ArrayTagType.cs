/*
 * Wraps a Leadtools IccUint32ArrayTagType for COM and exposes its Data array through an integer
 * index property. DataCount sets the array's length, and Ctor rebuilds the wrapped object from the
 * array Data holds when it is called. The public constructor must have created an instance first,
 * since Ctor reads Data from it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510DE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.Uint32ArrTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccUint32ArrayTagType : RalteRex.ObjectSafety, IIccUint32ArrayTagType
   {
      private Leadtools.ColorConversion.IccUint32ArrayTagType _theObject;
      public IccUint32ArrayTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccUint32ArrayTagType();

      }
      internal IccUint32ArrayTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccUint32ArrayTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccUint32ArrayTagType)value; }
      }
      
      void IIccUint32ArrayTagType.Ctor()
      {
         
         // Hands the current Data to the library constructor before replacing _theObject, so the
         // new instance starts from the old instance's array.
         _theObject = new Leadtools.ColorConversion.IccUint32ArrayTagType(_theObject.Data);


      }
      
      RalteRex.IInt32IndexProperty IIccUint32ArrayTagType.Data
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
      int IIccUint32ArrayTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new zero-filled int array of the given length, discarding the
            // old values; a negative length throws OverflowException.
            _theObject.Data = new int[value];
         }
      }
      
      String IIccUint32ArrayTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccUint32ArrayTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
