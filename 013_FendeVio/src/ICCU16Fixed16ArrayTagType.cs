/*
 * Wraps a Leadtools IccU16Fixed16ArrayTagType for COM and exposes its integer Data array through
 * an index property. DataCount sets the array's length, and Ctor rebuilds the wrapped object from
 * the array currently in Data. Because of that, Ctor sees whatever contents Data holds at the time
 * of the call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510DC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.U16Fxd16ArrTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccU16Fixed16ArrayTagType : RalteRex.ObjectSafety, IIccU16Fixed16ArrayTagType
   {
      private Leadtools.ColorConversion.IccU16Fixed16ArrayTagType _theObject;
      public IccU16Fixed16ArrayTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccU16Fixed16ArrayTagType();

      }
      internal IccU16Fixed16ArrayTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccU16Fixed16ArrayTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccU16Fixed16ArrayTagType)value; }
      }
      
      /// <summary>
      /// Passes the current instance's Data to the library constructor and then replaces the
      /// instance; it relies on the public constructor having created the first one.
      /// </summary>
      void IIccU16Fixed16ArrayTagType.Ctor()
      {
         
         _theObject = new Leadtools.ColorConversion.IccU16Fixed16ArrayTagType(_theObject.Data);

      }
      
      RalteRex.IInt32IndexProperty IIccU16Fixed16ArrayTagType.Data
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
      int IIccU16Fixed16ArrayTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         // Replaces Data with a new zero-filled int array; setting 3 gives three zeros, discards
         // the old values, and a negative value throws OverflowException.
         set
         {
            _theObject.Data = new int[value];
         }
      }

      String IIccU16Fixed16ArrayTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccU16Fixed16ArrayTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
