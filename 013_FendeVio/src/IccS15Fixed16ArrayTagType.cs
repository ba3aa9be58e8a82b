/*
 * Wraps a Leadtools IccS15Fixed16ArrayTagType for COM and exposes its integer Data array through
 * an index property. DataCount sets the array's length, and Ctor rebuilds the wrapped object from
 * the array Data holds when it is called. The public constructor must have created an instance
 * first, because Ctor reads Data from it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510D9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.S15Fxd16ArrTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccS15Fixed16ArrayTagType : RalteRex.ObjectSafety, IIccS15Fixed16ArrayTagType
   {
      private Leadtools.ColorConversion.IccS15Fixed16ArrayTagType _theObject;
      public IccS15Fixed16ArrayTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccS15Fixed16ArrayTagType();

      }
      internal IccS15Fixed16ArrayTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccS15Fixed16ArrayTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccS15Fixed16ArrayTagType)value; }
      }
      
      void IIccS15Fixed16ArrayTagType.Ctor()
      {
         
         // The current Data is read before _theObject is replaced, so the new instance starts from
         // the old instance's array.
         _theObject = new Leadtools.ColorConversion.IccS15Fixed16ArrayTagType(_theObject.Data);
      }
      
      RalteRex.IInt32IndexProperty IIccS15Fixed16ArrayTagType.Data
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
      int IIccS15Fixed16ArrayTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new zero-filled int array; setting 9 gives nine zeros, discards
            // the old values, and a negative value throws OverflowException.
            _theObject.Data = new int[value];
         }
      }
      
      String IIccS15Fixed16ArrayTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccS15Fixed16ArrayTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
