/*
 * Gives COM-style callers index access to a Leadtools SearchRegistrationMarksCommandData array. It
 * converts between stored library objects and interop wrappers, whose TheObject holds the library
 * object. The array from the constructor is kept by reference, so the indexer setter and CopyFrom
 * change the caller's array in place. Every failure, such as an index out of range, a null source
 * array or a failed cast, is rethrown as ArgumentException with only the message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcCore.SearchRegMarksCmdDataIndxProp")]
   [Guid("01651249-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class SearchRegistrationMarksCommandDataIndexProperty : ISearchRegistrationMarksCommandDataIndexProperty
   {
      /// <summary>
      /// Held by reference from the constructor; its length bounds every index the members below
      /// use.
      /// </summary>
      private Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData[] _searchmarks;

      public SearchRegistrationMarksCommandDataIndexProperty(Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData[] searchmarks)
      {
         _searchmarks = searchmarks;
      }

      #region SearchRegistrationMarksCommandDataIndexProperty Members
      #region Properties
      public SearchRegistrationMarksCommandData this[int Index]
      {
         get
         {
            try
            {
               // A new wrapper is made on each read, so repeated reads of one index give distinct
               // objects.
               return new SearchRegistrationMarksCommandData(_searchmarks[Index]);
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
               // Assigning null stores null. A wrapper whose TheObject is not the library type
               // fails the cast and comes out as ArgumentException.
               _searchmarks[Index] = (value == null ? null : (Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData)value.TheObject);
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
      /// length is a count. With sourceIndex 1 and length 3, source[1], source[2] and source[3]
      /// are considered.
      /// </summary>
      void ISearchRegistrationMarksCommandDataIndexProperty.CopyFrom(ref SearchRegistrationMarksCommandData[] source,
                                                                     int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i advances only for copied entries, so nulls are skipped and the rest are packed
            // together. For source [A, null, B], sourceIndex 0, length 3 and destinationIndex 2, A
            // lands in slot 2 and B in slot 3, and slot 4 is untouched.
            int i = destinationIndex;
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               if (source[j] != null)
               {
                  _searchmarks[i] = (Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData)source[j].TheObject;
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
      /// Copies length entries from sourceIndex, each wrapped anew. The destination must
      /// have room for all of them.
      /// </summary>
      void ISearchRegistrationMarksCommandDataIndexProperty.CopyTo(ref ISearchRegistrationMarksCommandData[] destination,
                                                                   int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               // Stored entries are wrapped without a null test, and i moves on for every j. An
               // overrun stops the loop with ArgumentException and leaves earlier slots filled.
               destination[i] = new SearchRegistrationMarksCommandData(_searchmarks[j]);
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
