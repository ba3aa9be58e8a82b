/*
 * Gives indexed and bulk access to a library array of light entries. Each element is wrapped in a
 * LightCommandData when read, and the wrapper's inner object is written back when stored. Every
 * error is rethrown as ArgumentException with the original message. The class is hidden from COM
 * registration and is reached through a light command's Data property.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ImageProcessing.SpecialEffects;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false)]
   [ProgId("VALNODEXSpecEffInterop.ILightCmdDataIndxProp")]
   [Guid("01651316-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class LightCommandDataIndexProperty : ILightCommandDataIndexProperty
   {
      /// <summary>
      /// The array this wrapper reads and writes; it is the one passed to the constructor, not a
      /// copy made here.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.LightCommandData[] _lightCommandData;
      public LightCommandDataIndexProperty(Leadtools.ImageProcessing.SpecialEffects.LightCommandData[] lightCommandData)
      {
         _lightCommandData = lightCommandData;
      }
      public LightCommandData this[int Index]
      {
         get
         {
            try
            {
               // An out-of-range index becomes ArgumentException rather than
               // IndexOutOfRangeException.
               return new LightCommandData(_lightCommandData[Index]);
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
         set
         {
            try
            {
               // Stores the wrapper's inner entry; a null value or a non-light-entry inner object
               // surfaces as ArgumentException.
               _lightCommandData[Index] = (Leadtools.ImageProcessing.SpecialEffects.LightCommandData)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }
      /// <summary>
      /// Copies length source slots starting at sourceIndex, skipping null slots without advancing
      /// the destination. For example, source [a, null, b] with sourceIndex 0, length 3 and
      /// destinationIndex 2 writes a to slot 2 and b to slot 3. Entries written before a failure
      /// stay in place.
      /// </summary>
      void ILightCommandDataIndexProperty.CopyFrom(ref LightCommandData[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int destIndex = destinationIndex;
            for (int srcIndex = sourceIndex; srcIndex < sourceIndex + length; srcIndex++)
            {
               if (source[srcIndex] != null)
               {
                  _lightCommandData[destIndex] = (Leadtools.ImageProcessing.SpecialEffects.LightCommandData)source[srcIndex].TheObject;
                  destIndex++;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }
      /// <summary>
      /// Writes a new wrapper for each of length entries, starting at the two indexes; writes made
      /// before an out-of-range index stay in the destination.
      /// </summary>
      void ILightCommandDataIndexProperty.CopyTo(ref ILightCommandData[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int destIndex = destinationIndex;
            for (int srcIndex = sourceIndex; srcIndex < sourceIndex + length; srcIndex++)
            {
               destination[destIndex] = new LightCommandData(_lightCommandData[srcIndex]);
               destIndex++;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }
   }
}
