/*
 * Gives indexed access to library AnnPoint values stored either in a plain array or in a
 * RasterCollection. Which store is used depends on the constructor called and is recorded in
 * _collection. The indexer and the CopyFrom and CopyTo range copies branch on that flag, wrap
 * points in new AnnPoint objects on read and unwrap them through TheObject on write. Any failure,
 * including an out-of-range index, is rethrown as an ArgumentException that carries only the
 * original message.
 */
using System;
using System.Runtime.InteropServices;

namespace LorraVan
{
   [ProgId("JalraVia.AnnPtIndxProp")]
   [Guid("01651245-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false)]
   public class AnnPointIndexProperty : IAnnPointIndexProperty
   {
      /// <summary>
      /// Set only by the array constructor; it stays null when the collection constructor is used.
      /// </summary>
      Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
      /// <summary>
      /// Set only by the collection constructor; it stays null when the array constructor is used.
      /// </summary>
      Leadtools.RasterCollection<Leadtools.Annotations.AnnPoint> _controlPointsLocation2;
      /// <summary>
      /// True selects _controlPointsLocation2. Only the constructors assign it, so it is fixed for
      /// the object's lifetime.
      /// </summary>
      bool _collection;

      /// <summary>
      /// Holds the caller's array itself, so writes through this object change that array. Its
      /// length is fixed, so indexes past the end fail.
      /// </summary>
      public AnnPointIndexProperty(Leadtools.Annotations.AnnPoint[] controlPointsLocation)
      {
         _collection = false;
         _controlPointsLocation = controlPointsLocation;         
      }

      public AnnPointIndexProperty(Leadtools.RasterCollection<Leadtools.Annotations.AnnPoint> controlPointsLocation2)
      {
         _collection = true;
         _controlPointsLocation2 = controlPointsLocation2;   
      }

      public AnnPoint this[int Index]
      {
         get
         {
            try 
            {
               // Each read builds a new AnnPoint wrapper around the stored library point.
               if (_collection)
                  return new AnnPoint(_controlPointsLocation2[Index]);
               else
                  return new AnnPoint(_controlPointsLocation[Index]);
            }
            catch (Exception exception)
            {
               throw new ArgumentException(exception.Message);
            }
         }
         set
         {
            try 
            {
               // value.TheObject is read with no null check, so a null value fails and is reported
               // as an ArgumentException.
               if (_collection)
                  _controlPointsLocation2[Index] = (Leadtools.Annotations.AnnPoint)value.TheObject;
               else
                  _controlPointsLocation[Index] = (Leadtools.Annotations.AnnPoint)value.TheObject;
            }
            catch (Exception exception)
            {
               throw new ArgumentException(exception.Message);
            }
         }
      }

      #region IAnnPointIndexProperty Members

      /// <summary>
      /// Writes source points into the store starting at destinationIndex. The loop runs index from
      /// sourceIndex for length items. For example, sourceIndex 2 and length 3 reads
      /// source[2..4].
      /// </summary>
      void IAnnPointIndexProperty.CopyFrom(ref AnnPoint[] source, int sourceIndex, int destinationIndex, int length)
      {
         try 
         {
            int i = destinationIndex;
            for (int index = sourceIndex; index < sourceIndex + length; index++)
            {
               // Null source entries are skipped and do not advance i, so the written range is
               // compacted. With source[2..4] = {p, null, q} and destinationIndex 0, p lands at 0
               // and q at 1, and slot 2 is left untouched.
               if (source[index] != null)
               {
                  if (_collection)
                     _controlPointsLocation2[i] = (Leadtools.Annotations.AnnPoint)source[index].TheObject;
                  else
                     _controlPointsLocation[i] = (Leadtools.Annotations.AnnPoint)source[index].TheObject;
                  i++;
               }
            }
         }
         catch (Exception exception)
         {
            throw new ArgumentException(exception.Message);
         }
      }

      /// <summary>
      /// Fills destination with new wrappers, length items from sourceIndex, writing
      /// from destinationIndex on. The destination array must already be large enough.
      /// </summary>
      void IAnnPointIndexProperty.CopyTo(ref IAnnPoint[] destination, int sourceIndex, int destinationIndex,
         int length)
      {
         try 
         {
            // The flag is checked once, and then one of two loops of the same shape runs, one for
            // each store.
            if (_collection)
            {
               int i = destinationIndex;
               for (int index = sourceIndex; index < sourceIndex + length; index++)
               {
                  // Every element is wrapped, so destination gets length new objects, from
                  // destinationIndex to destinationIndex + length - 1. If a failure occurs, the
                  // slots written before it stay filled.
                  destination[i] = new AnnPoint(_controlPointsLocation2[index]);
                  i++;
               }
            }
            else
            {
               int i = destinationIndex;
               for (int index = sourceIndex; index < sourceIndex + length; index++)
               {
                  destination[i] = new AnnPoint(_controlPointsLocation[index]);
                  i++;
               }
            }
         }
         catch (Exception exception)
         {
            throw new ArgumentException(exception.Message);
         }
      }

      #endregion
   }
}
