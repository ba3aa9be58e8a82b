/*
 * Wraps a Leadtools IccTextTagType for COM and exposes its text both as a string and as raw bytes.
 * Text reads and writes the library's Text property, TextData gives an indexed view over the byte
 * array, and TextDataCount sizes that array. Ctor then rebuilds the wrapped object from whatever
 * bytes TextData holds at that moment.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
   [ComVisible(true)]
   [Guid("016510DB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXClrConv.TxtTag")]
   [ClassInterface(ClassInterfaceType.None)]
   public class IccTextTagType : RalteRex.ObjectSafety, IIccTextTagType
   {
      private Leadtools.ColorConversion.IccTextTagType _theObject;
      public IccTextTagType()
      {
         _theObject = new Leadtools.ColorConversion.IccTextTagType();

      }
      internal IccTextTagType(object theObject)
      {
         _theObject = (Leadtools.ColorConversion.IccTextTagType)theObject;

      }
      public virtual object TheObject
      {

         get { return _theObject; }

         internal set { _theObject = (Leadtools.ColorConversion.IccTextTagType)value; }
      }
      
      /// <summary>
      /// Reads TextData from the current instance before replacing it, so it relies on the public
      /// constructor having already created one.
      /// </summary>
      void IIccTextTagType.Ctor()
      {
         
         _theObject = new Leadtools.ColorConversion.IccTextTagType(_theObject.TextData);
      }
      
      String IIccTextTagType.Text
      {
         get
         {
            return _theObject.Text;
         }
         set
         {
            _theObject.Text = value;
         }
      }
      
      RalteRex.IByteIndexProperty IIccTextTagType.TextData
      {
         get
         {
            // A null array yields null rather than an index wrapper built around null.
            if (_theObject.TextData == null)
            {
               return null;
            }
            else
            {
               return new RalteRex.ByteIndexProperty(_theObject.TextData);
            }
         }
      }
      /// <summary>
      /// The getter throws NullReferenceException when TextData is null, whereas the TextData
      /// property returns null in that case.
      /// </summary>
      int IIccTextTagType.TextDataCount
      {
         get
         {
            return _theObject.TextData.Length;
         }
         // Replaces the array with a new zero-filled one; setting 4 gives four zero bytes,
         // discards the old bytes, and a negative value throws OverflowException.
         set
         {
            _theObject.TextData = new byte[value];
         }
      }

      String IIccTextTagType.ToString()
      {
         return _theObject.ToString();
      }
      IIccTagTypeBase IIccTextTagType.IccTagTypeBase
      {
         get
         {
            if (TheObject == null) { return null; }
            return new IccTagTypeBase(TheObject);
         }
      }
   }
}
