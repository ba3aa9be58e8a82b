/*
 * Gives indexed access to a library collection of control points, wrapping each element in an
 * AnnControlPoint on read and unwrapping it on write. CopyFrom and CopyTo move ranges between
 * wrapper arrays and the collection one element at a time. Any failure, such as an index out of
 * range, is rethrown as an ArgumentException that keeps only the original message.
 */
using System;
using System.Runtime.InteropServices;

namespace LorraVan
{
   [ProgId("TDAnnotations.AnnCtlPtIndxProp")]
   [Guid("01651246-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false)]
   public class AnnControlPointIndexProperty : IAnnControlPointIndexProperty
   {
      #region Private Data
      /// <summary>
      /// The caller's collection, held by reference, so writes made here change that collection
      /// directly.
      /// </summary>
      Leadtools.RasterCollection<Leadtools.Annotations.AnnControlPoint> _controlPoints;
      #endregion

      #region Public Constructor

      public AnnControlPointIndexProperty(Leadtools.RasterCollection<Leadtools.Annotations.AnnControlPoint> controlPoints)
      {
         _controlPoints = controlPoints;
      }

      #endregion

      public AnnControlPoint this[int Index]
      {
         get
         {
            try
            {
               // A null element is returned as null rather than being wrapped.
               return (_controlPoints[Index] == null) ? null : new AnnControlPoint(_controlPoints[Index]);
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
               // A null value stores null. Otherwise the wrapper's TheObject is cast back to the
               // library control point.
               _controlPoints[Index] = (value == null) ? null : (Leadtools.Annotations.AnnControlPoint)value.TheObject;
            }
            catch (Exception exception)
            {
               throw new ArgumentException(exception.Message);
            }
         }
      }

      #region IAnnControlPointIndexProperty Members

      void IAnnControlPointIndexProperty.CopyFrom(ref AnnControlPoint[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // index runs from sourceIndex for length entries, with the destination starting at
            // destinationIndex.
            for (int index = sourceIndex; index < sourceIndex + length; index++)
            {
               // Entries are unwrapped without a null check, so a null in the source range raises
               // an exception that surfaces as ArgumentException. Elements written before the
               // failure stay in place, and length 0 writes nothing.
               _controlPoints[i] = (Leadtools.Annotations.AnnControlPoint)source[index].TheObject;
               i++;
            }
         }
         catch (Exception exception)
         {
            throw new ArgumentException(exception.Message);
         }
      }

      void IAnnControlPointIndexProperty.CopyTo(ref IAnnControlPoint[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try 
         {
            int i = destinationIndex;
            for (int index = sourceIndex; index < sourceIndex + length; index++)
            {
               // Unlike the indexer, a null element is not mapped to null here; it is passed
               // straight to the wrapper constructor.
               destination[i] = new AnnControlPoint(_controlPoints[index]);
               i++;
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
