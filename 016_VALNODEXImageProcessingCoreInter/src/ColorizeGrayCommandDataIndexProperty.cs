/*
 * Exposes an array of Leadtools ColorizeGrayCommandData to COM-style callers by index. It converts
 * between the library objects stored in the array and interop ColorizeGrayCommandData wrappers,
 * whose TheObject holds the library object. The array given to the constructor is kept by
 * reference, so writes through the indexer or CopyFrom land in the caller's own array. Any failure
 * inside, such as an index out of range or a failed cast, is rethrown as ArgumentException
 * carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcCore.ClrizeGrayCmdDataIndxProp")]
   [Guid("01651247-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class ColorizeGrayCommandDataIndexProperty : IColorizeGrayCommandDataIndexProperty
   {
      /// <summary>
      /// Held by reference and never reallocated, so its length bounds every index used by the
      /// indexer and both copy methods.
      /// </summary>
      private Leadtools.ImageProcessing.Core.ColorizeGrayCommandData[] _graycolors;

      public ColorizeGrayCommandDataIndexProperty(Leadtools.ImageProcessing.Core.ColorizeGrayCommandData[] graycolors)
      {
         _graycolors = graycolors;
      }

      #region ColorizeGrayCommandDataIndexProperty Members
      #region Properties
      public ColorizeGrayCommandData this[int Index]
      {
         get
         {
            try
            {
               // Each read builds a new wrapper, so two reads of one index give two distinct
               // objects.
               return new ColorizeGrayCommandData(_graycolors[Index]);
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
               // A null value is stored as null rather than failing. A non-null wrapper whose
               // TheObject is some other type fails the cast and comes out as ArgumentException.
               _graycolors[Index] = (value == null ? null : (Leadtools.ImageProcessing.Core.ColorizeGrayCommandData)value.TheObject);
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
      /// length is a count. For sourceIndex 2 and length 5, source[2..6] are copied.
      /// </summary>
      void IColorizeGrayCommandDataIndexProperty.CopyFrom(ref ColorizeGrayCommandData[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i moves on only when an entry is copied, so null source entries are skipped and
            // later entries close up. For source [A, null, B], sourceIndex 0, length 3 and
            // destinationIndex 5, A goes to slot 5 and B to slot 6, while slot 7 keeps its old
            // value.
            int i = destinationIndex;
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               if (source[j] != null)
               {
                  _graycolors[i] = (Leadtools.ImageProcessing.Core.ColorizeGrayCommandData)source[j].TheObject;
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
      /// length is a count as in CopyFrom. Null entries are not skipped here, and the caller's
      /// destination must be large enough.
      /// </summary>
      void IColorizeGrayCommandDataIndexProperty.CopyTo(ref IColorizeGrayCommandData[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               // Each stored element is wrapped as it is, and i advances for every j. Slots
               // written before an overrun stay written.
               destination[i] = new ColorizeGrayCommandData(_graycolors[j]);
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
