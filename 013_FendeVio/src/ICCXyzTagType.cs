/*
 * Wraps a Leadtools IccXyzTagType for COM and exposes its array of IccXyzNumber values through an
 * IccXyzNumberIndexProperty. DataCount sets the array's length, and Ctor rebuilds the wrapped
 * object from the array Data holds when it is called.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510E1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.XyzTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccXyzTagType : RalteRex.ObjectSafety, IIccXyzTagType
   {
      private Leadtools.ColorConversion.IccXyzTagType _theObject;
      public IccXyzTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccXyzTagType();

      }
      internal IccXyzTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccXyzTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccXyzTagType)value; }
      }
      
      void IIccXyzTagType.Ctor()
      {
         
         // Reads Data from the instance made by the public constructor before replacing it, so the
         // new instance starts from that array.
         _theObject = new Leadtools.ColorConversion.IccXyzTagType(_theObject.Data);
      }
      
      IIccXyzNumberIndexProperty IIccXyzTagType.Data
      {
         get
         {
            
               // There is no null check here, unlike the byte and integer wrappers; a null Data is
               // passed straight into IccXyzNumberIndexProperty.
               return new IccXyzNumberIndexProperty(_theObject.Data);
            
         }
      }
      int IIccXyzTagType.DataCount
      {
         get
         {
            // Throws NullReferenceException when Data is null.
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new array of default IccXyzNumber values, discarding the old
            // ones; a negative length throws OverflowException.
            _theObject.Data = new Leadtools.ColorConversion.IccXyzNumber[value];
         }
      }
      
      String IIccXyzTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccXyzTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
