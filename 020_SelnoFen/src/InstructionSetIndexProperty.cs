/*
 * Exposes a shared List of Leadtools.Jpeg2000.InstructionSet as SelnoFen.InstructionSet objects.
 * Reading, through the indexer or CopyTo, builds a new SelnoFen.InstructionSet per entry. Writing,
 * through the indexer or CopyFrom, stores the cast TheObject of each value. The indexer and copy
 * methods report every exception as an ArgumentException with its message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.InstructionSetIndxProp")]
   [Guid("0165133E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class InstructionSetIndexProperty:IInstructionSetIndexProperty
   {
      /// <summary>
      /// Holds the caller's list reference, not a copy, so the caller sees every write.
      /// </summary>
      private List<Leadtools.Jpeg2000.InstructionSet> _instructions;

      public InstructionSetIndexProperty(List<Leadtools.Jpeg2000.InstructionSet> instructions)
      {
         this._instructions = instructions;
      }

      public SelnoFen.InstructionSet this[int Index]
      {
         get
         {
            try
            {
               // A new wrapper is built per read, so the same index read twice gives different
               // objects.
               return new SelnoFen.InstructionSet(_instructions[Index]);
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
               // Null is stored as is. A non-null value whose TheObject is not an InstructionSet
               // fails the cast.
               _instructions[Index] = (value == null)?null:((Leadtools.Jpeg2000.InstructionSet)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IInstructionSetIndexProperty.CopyFrom(ref SelnoFen.InstructionSet[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example,
            // sourceIndex 2 and length 3 read source[2], source[3] and source[4].
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // A null entry is skipped and j stays put. Writes only replace existing slots, so
               // destinationIndex plus the number of non-null entries must not exceed the list's
               // Count.
               if(source[i] != null)
               {
                  _instructions[j] = (Leadtools.Jpeg2000.InstructionSet)source[i].TheObject;
                  j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IInstructionSetIndexProperty.CopyTo(ref SelnoFen.IInstructionSet[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Here too length is a count, and it applies to the list. The destination
            // array must already have room from destinationIndex onward.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[j] = new SelnoFen.InstructionSet(_instructions[i]);
               j++;
            }
         }
         catch(Exception e)
         {
            // Entries copied before the failure remain in the destination. The original
            // exception's type and stack trace are not kept.
            throw new ArgumentException(e.Message);
         }
      }
   }
}
