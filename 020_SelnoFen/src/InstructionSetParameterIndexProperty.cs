/*
 * Presents a shared List of Leadtools.Jpeg2000.InstructionSetParameter as
 * SelnoFen.InstructionSetParameter objects. Reads through the indexer or CopyTo wrap an entry in a
 * new SelnoFen.InstructionSetParameter. Writes through the indexer or CopyFrom cast the value's
 * TheObject to the Leadtools type. The indexer and copy methods turn any exception into an
 * ArgumentException with the same message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.InstructionSetParamIndxProp")]
   [Guid("0165133F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class InstructionSetParameterIndexProperty:IInstructionSetParameterIndexProperty
   {
      /// <summary>
      /// Holds the list the constructor was given, so writes made through this class change it for
      /// its other holders.
      /// </summary>
      private List<Leadtools.Jpeg2000.InstructionSetParameter> _instructions;

      public InstructionSetParameterIndexProperty(List<Leadtools.Jpeg2000.InstructionSetParameter> instructions)
      {
         this._instructions = instructions;
      }

      public SelnoFen.InstructionSetParameter this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.InstructionSetParameter(_instructions[Index]);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // The setter has no null branch. A null value throws on TheObject and is reported
               // as an ArgumentException, so null cannot be written this way.
               _instructions[Index] = (Leadtools.Jpeg2000.InstructionSetParameter)value.TheObject;
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      /// <summary>
      /// Implemented explicitly, so this method is reachable only through an
      /// IInstructionSetParameterIndexProperty reference.
      /// </summary>
      void IInstructionSetParameterIndexProperty.CopyFrom(ref SelnoFen.InstructionSetParameter[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 1 and
            // length 3 read entries 1 to 3.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, source {A, null, B, C} with sourceIndex 0, length 4 and
               // destinationIndex 0 fills slots 0 to 2, because the null takes no slot.
               if(source[i] != null)
               {
               _instructions[j] = (Leadtools.Jpeg2000.InstructionSetParameter)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IInstructionSetParameterIndexProperty.CopyTo(ref SelnoFen.IInstructionSetParameter[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination must already be sized to hold every
            // write starting at destinationIndex.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Entry sourceIndex+k lands at destinationIndex+k. For example, sourceIndex 1 and
               // destinationIndex 0 with length 2 put entries 1 and 2 into slots 0 and 1.
               destination[j] = new SelnoFen.InstructionSetParameter(_instructions[i]);
               j++;
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }
   }
}
