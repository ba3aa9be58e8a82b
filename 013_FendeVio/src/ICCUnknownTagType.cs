/*
 * Wraps a Leadtools IccUnknownTagType for COM, exposing its raw byte Data and letting a client set
 * its signature in two ways. Ctor builds a new library instance from a signature and the current
 * Data. ChangeSignature instead alters the existing instance in place. DataCount sizes the byte
 * array that Ctor later passes on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510E2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.UnknownTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccUnknownTagType : RalteRex.ObjectSafety, IIccUnknownTagType
   {
      private Leadtools.ColorConversion.IccUnknownTagType _theObject;
      public IccUnknownTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccUnknownTagType();

      }
      internal IccUnknownTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccUnknownTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccUnknownTagType)value; }
      }
      
      void IIccUnknownTagType.Ctor(int signature)
      {
         
         // Reads Data from the current instance and then replaces it, so any references obtained
         // earlier through TheObject keep the old object.
         _theObject = new Leadtools.ColorConversion.IccUnknownTagType(signature,_theObject.Data);
      }
      
      RalteRex.IByteIndexProperty IIccUnknownTagType.Data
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
      int IIccUnknownTagType.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Replaces Data with a new zero-filled byte array of the given length, discarding the
            // old bytes; a negative length throws OverflowException.
            _theObject.Data = new byte[value];
         }
      }



      String IIccUnknownTagType.ToString()
      {

         return _theObject.ToString();
      }
      
      /// <summary>
      /// Unlike Ctor, this keeps the same wrapped instance and its Data, so objects already handed
      /// out through TheObject see the new signature.
      /// </summary>
      void IIccUnknownTagType.ChangeSignature(int signature)
      {
         
         _theObject.ChangeSignature(signature);
      }
      IIccTagTypeBase IIccUnknownTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
