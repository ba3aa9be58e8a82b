/*
 * Gives index access to a Leadtools Complex array for COM-style callers. It converts between
 * library Complex values and interop Complex wrappers, whose TheObject holds the library value.
 * The constructor's array is held by reference, so the indexer setter and CopyFrom write straight
 * into it. Every failure is rethrown as ArgumentException carrying only the message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ImageProcessing.Core;


namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcCore.ComplexIndxProp")]
   [Guid("01651248-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class ComplexIndexProperty : IComplexIndexProperty
   {
       /// <summary>
       /// Shared with whoever built this object; its length is the bound for every index below.
       /// </summary>
       private Leadtools.ImageProcessing.Core.Complex[] _data;

       public ComplexIndexProperty(Leadtools.ImageProcessing.Core.Complex[] data)
       {
          _data = data;
       }

       #region ComplexIndexProperty Members
      #region Properties
      public Complex this[int Index]
      {
         get {
            try
            {
               // A new wrapper is built from the element at each read.
               return new Complex(_data[Index]);
            }
            catch (Exception exc)
            {
               throw new ArgumentException(exc.Message);
            };
         }
         set
         {
            try
            {
               // There is no null test. A null value fails on value.TheObject, and a wrapper
               // holding something other than a library Complex fails the cast; both come out as
               // ArgumentException.
               _data[Index] = (Leadtools.ImageProcessing.Core.Complex)value.TheObject;
            }
            catch (Exception exc)
            {
               throw new ArgumentException(exc.Message);
            };
         }
      }
      #endregion

      #region Methods

      /// <summary>
      /// length is a count. For sourceIndex 1 and length 4, elements 1 to 4 are read.
      /// </summary>
      void IComplexIndexProperty.CopyFrom(ref Complex[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Null source entries are skipped and use up no destination slot. With length 4 and
            // one null among the four entries, only three slots from destinationIndex are written.
            int i = destinationIndex;
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               if (source[j] != null)
               {
                  _data[i] = (Leadtools.ImageProcessing.Core.Complex)source[j].TheObject;
                  i++;
               }
            }
         }
         catch (Exception exc)
         {
            throw new ArgumentException(exc.Message);
         }
      }

      /// <summary>
      /// Copies _data[sourceIndex..sourceIndex+length-1] into destination starting at
      /// destinationIndex. An overrun comes out as ArgumentException.
      /// </summary>
      void IComplexIndexProperty.CopyTo(ref IComplex[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               // Neither side is tested for null. If either array runs out, the loop stops with
               // ArgumentException and the slots already filled keep their new values.
               destination[i] = new Complex(_data[j]);
               i++;
            }
         }
         catch (Exception exc)
         {
            throw new ArgumentException(exc.Message);
         }
      }
      #endregion
      #endregion
   }
}
