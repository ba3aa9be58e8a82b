/*
 * Wraps Leadtools.Jpeg2000 library objects in COM-facing classes that expose them through this
 * program's own interfaces. Element wrappers such as BoxInformationElement and
 * Jpeg2000FrameInformation each hold one library object in a private field, expose it untyped as
 * TheObject, and forward their interface properties to it. The index property classes hold a
 * library list or array and convert at every access: reads build a new wrapper around the stored
 * element, writes unwrap TheObject back into the collection, and CopyFrom and CopyTo move runs of
 * entries between wrapper arrays and that collection. Jpeg2000FileInformation ties these together
 * by handing out an index property and a count for each box table, with null tables giving null
 * and 0. Every indexer and copy method reports its failures as ArgumentException carrying only the
 * original message.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.Jpeg2000;
using RalteRex;
using System.Collections.Generic;

namespace SelnoFen
{
   /// <summary>
   /// Indexed access to a list of library XML boxes. ClassInterfaceType.None means no class
   /// interface is generated, and ComVisible(false) keeps the type itself out of COM, so callers
   /// work with it through IXmlBoxesIndexProperty, where CopyFrom and CopyTo are implemented
   /// explicitly and reachable only through that interface.
   /// </summary>
   [Guid("01651353-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.XmlBoxesIndxProp")]
   public class XmlBoxesIndexProperty : IXmlBoxesIndexProperty
   {
      #region Private fields/attributes

      /// <summary>
      /// The list given to the constructor, used in place. The class has no count member, so
      /// callers must learn the list size elsewhere to keep indexes in range.
      /// </summary>
      private List<Leadtools.Jpeg2000.XmlBox> _boxes;

      #endregion

      #region Constructors

      /// <summary>
      /// Keeps the reference rather than copying it, so reads see later changes to the list and
      /// writes through this object change the caller's list. A null list is accepted here and only
      /// fails on first access, where it surfaces as ArgumentException.
      /// </summary>
      public XmlBoxesIndexProperty(List<Leadtools.Jpeg2000.XmlBox> boxes)
      {
         _boxes = boxes;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// Index must lie between 0 and Count - 1. The setter only replaces entries and cannot
      /// append: assigning at Count fails just like any other out-of-range index.
      /// </summary>
      public XmlBox this[int Index]
      {
         get
         {
            try
            {
               // A new wrapper object is created on every read, so two reads of the same index
               // never return the same wrapper reference.
               return new XmlBox(_boxes[Index]);
            }
            catch (Exception ex)
            {
               // Only the message survives. The original exception type, stack trace and inner
               // exception are dropped, so callers see ArgumentException for bad indexes, null
               // lists and failed casts alike.
               throw new ArgumentException(ex.Message);
            }
         }
         set
         {
            try
            {
               // A null wrapper stores a null entry instead of failing. Otherwise TheObject must
               // be a library XmlBox, or the cast throws InvalidCastException, which is rethrown
               // as ArgumentException.
               _boxes[Index] = value == null ? null : (Leadtools.Jpeg2000.XmlBox)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IXmlBoxesIndexProperty Implementations

      /// <summary>
      /// Source and destination indexes and the count follow the rules noted in the loop below.
      /// </summary>
      void IXmlBoxesIndexProperty.CopyFrom(ref XmlBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i advances separately from s because null sources are skipped. With source [a, null,
            // b], sourceIndex 0, length 3 and destinationIndex 5, a goes to _boxes[5] and b goes
            // to _boxes[6], while _boxes[7] keeps its old value.
            int i = destinationIndex;
            // length is a count of source entries. Starting at sourceIndex
            // 2 with length 3 reads source[2], source[3] and source[4]. A length of 0
            // copies nothing.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  // List assignment only replaces existing entries. Once i reaches the list Count
                  // the copy stops with an exception, and the entries already written stay
                  // written.
                  _boxes[i] = (Leadtools.Jpeg2000.XmlBox)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// The ref array is only indexed, never reassigned, so the caller's array reference is the
      /// same on return. Only its elements change.
      /// </summary>
      void IXmlBoxesIndexProperty.CopyTo(ref IXmlBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Nothing is skipped here. Every list entry in the range, null or not, is passed to
            // the XmlBox constructor, so s and i always advance together.
            int i = destinationIndex;
            // Uses the same count rule as CopyFrom: sourceIndex 1 with length 3 writes three
            // items. The destination then needs room for destinationIndex + 3 entries.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               // An s past the end of the list or an i past the end of the array throws.
               // Destination slots filled before that point keep their new wrappers.
               destination[i] = new XmlBox(_boxes[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Same wrapping and copying scheme as XmlBoxesIndexProperty, applied to library composition
   /// boxes.
   /// </summary>
   [Guid("01651344-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.CompositionBoxesIndxProp")]
   public class CompositionBoxesIndexProperty : ICompositionBoxesIndexProperty
   {
      #region Private fields/attributes

      /// <summary>
      /// Shared with the caller, not copied. The indexer and CopyFrom can replace entries but never
      /// change the list's Count.
      /// </summary>
      private List<Leadtools.Jpeg2000.CompositionBox> _boxes;

      #endregion

      #region Constructors

      public CompositionBoxesIndexProperty(List<Leadtools.Jpeg2000.CompositionBox> boxes)
      {
         _boxes = boxes;
      }

      #endregion

      #region Public Properties

      public CompositionBox this[int Index]
      {
         get
         {
            try
            {
               // A fresh wrapper on every read. An out-of-range Index is reported as
               // ArgumentException.
               return new CompositionBox(_boxes[Index]);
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
               // Null stores a null entry. Any non-null wrapper whose TheObject is not a library
               // CompositionBox fails the cast.
               _boxes[Index] = value == null ? null : (Leadtools.Jpeg2000.CompositionBox)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region ICompositionBoxesIndexProperty Implementations

      void ICompositionBoxesIndexProperty.CopyFrom(ref CompositionBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Same count and null-skipping rules as the XML box version: nulls are skipped
            // without advancing the destination index.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  // Writing at or beyond the list Count throws, so the list must already hold
                  // enough entries for every non-null source.
                  _boxes[i] = (Leadtools.Jpeg2000.CompositionBox)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void ICompositionBoxesIndexProperty.CopyTo(ref ICompositionBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // length entries are copied, and every copied entry is wrapped afresh around the
            // shared library object.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               // No null check on the list side: each entry in the range is wrapped and written,
               // filling exactly length destination slots.
               destination[i] = new CompositionBox(_boxes[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Same scheme as the other box index properties, over library GTSO boxes.
   /// </summary>
   [Guid("01651345-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.GtsoBoxesIndxProp")]
   public class GtsoBoxesIndexProperty : IGtsoBoxesIndexProperty
   {
      #region Private fields/attributes

      private List<Leadtools.Jpeg2000.GtsoBox> _boxes;

      #endregion

      #region Constructors

      public GtsoBoxesIndexProperty(List<Leadtools.Jpeg2000.GtsoBox> boxes)
      {
         _boxes = boxes;
      }

      #endregion

      #region Public Properties

      public GtsoBox this[int Index]
      {
         get
         {
            try
            {
               return new GtsoBox(_boxes[Index]);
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
               // Null stores a null list entry. A wrapper holding any other library type fails the
               // cast and is reported as ArgumentException.
               _boxes[Index] = value == null ? null : (Leadtools.Jpeg2000.GtsoBox)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IGtsoBoxesIndexProperty Implementations

      void IGtsoBoxesIndexProperty.CopyFrom(ref GtsoBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Stops after length source entries, and a null source entry does not consume a destination
            // slot.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  // Replaces an existing list entry only. An i equal to the list Count throws and
                  // ends the copy.
                  _boxes[i] = (Leadtools.Jpeg2000.GtsoBox)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void IGtsoBoxesIndexProperty.CopyTo(ref IGtsoBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Writes destination[destinationIndex] onward, one slot for each index from
            // sourceIndex up to sourceIndex + length exclusive.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               // Every entry from sourceIndex onward is wrapped, including nulls, so no
               // destination slot in the range is skipped.
               destination[i] = new GtsoBox(_boxes[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Same scheme as the other box index properties, over library IPR boxes.
   /// </summary>
   [Guid("01651346-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.IprBoxesIndxProp")]
   public class IprBoxesIndexProperty : IIprBoxesIndexProperty
   {
      #region Private fields/attributes

      private List<Leadtools.Jpeg2000.IprBox> _boxes;

      #endregion

      #region Constructors

      public IprBoxesIndexProperty(List<Leadtools.Jpeg2000.IprBox> boxes)
      {
         _boxes = boxes;
      }

      #endregion

      #region Public Properties

      public IprBox this[int Index]
      {
         get
         {
            try
            {
               return new IprBox(_boxes[Index]);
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
               // Null stores a null entry. Other wrappers must carry a library IprBox in
               // TheObject.
               _boxes[Index] = value == null ? null : (Leadtools.Jpeg2000.IprBox)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IIprBoxesIndexProperty Implementations

      void IIprBoxesIndexProperty.CopyFrom(ref IprBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // length entries from sourceIndex; nulls are dropped and the rest are
            // packed together.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  // The destination list must already be long enough. Entries written before a
                  // failure remain in place.
                  _boxes[i] = (Leadtools.Jpeg2000.IprBox)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void IIprBoxesIndexProperty.CopyTo(ref IIprBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Copies length entries starting at _boxes[sourceIndex] into
            // destination[destinationIndex] onward. For example, sourceIndex 2, destinationIndex 0
            // and length 2 fill destination[0] and destination[1] from _boxes[2] and _boxes[3].
            // Null list entries are wrapped as well, not skipped.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               destination[i] = new IprBox(_boxes[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Same scheme as the other box index properties, over library resolution boxes.
   /// </summary>
   [Guid("01651347-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.ResolutionBoxesIndxProp")]
   public class ResolutionBoxesIndexProperty : IResolutionBoxesIndexProperty
   {
      #region Private fields/attributes

      private List<Leadtools.Jpeg2000.ResolutionBox> _boxes;

      #endregion

      #region Constructors

      public ResolutionBoxesIndexProperty(List<Leadtools.Jpeg2000.ResolutionBox> boxes)
      {
         _boxes = boxes;
      }

      #endregion

      #region Public Properties

      public ResolutionBox this[int Index]
      {
         get
         {
            try
            {
               return new ResolutionBox(_boxes[Index]);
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
               // Null stores a null entry. Otherwise the cast requires a library ResolutionBox.
               _boxes[Index] = value == null ? null : (Leadtools.Jpeg2000.ResolutionBox)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IResolutionBoxesIndexProperty Implementations

      void IResolutionBoxesIndexProperty.CopyFrom(ref ResolutionBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Same length count and null packing as the other box lists.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  _boxes[i] = (Leadtools.Jpeg2000.ResolutionBox)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void IResolutionBoxesIndexProperty.CopyTo(ref IResolutionBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // The destination array must hold destinationIndex plus length
            // entries.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               // One new wrapper for each index in the range. s and i advance in step, with no
               // skipping.
               destination[i] = new ResolutionBox(_boxes[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Indexed access to a library array of frame information. Unlike the box lists, the backing
   /// store is an array of fixed length, and the setter has no null branch.
   /// </summary>
   [Guid("01651348-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.Jpeg2000FrameInfoIndxProp")]
   public class Jpeg2000FrameInformationIndexProperty : IJpeg2000FrameInformationIndexProperty
   {
      #region Private fields/attributes

      /// <summary>
      /// The array given to the constructor. Writes change its elements, but its length never
      /// changes.
      /// </summary>
      private Leadtools.Jpeg2000.Jpeg2000FrameInformation[] _frameInfo;

      #endregion

      #region Constructors

      public Jpeg2000FrameInformationIndexProperty(Leadtools.Jpeg2000.Jpeg2000FrameInformation[] frameInfo)
      {
         _frameInfo = frameInfo;
      }

      #endregion

      #region Public Properties

      public Jpeg2000FrameInformation this[int Index]
      {
         get
         {
            try
            {
               return new Jpeg2000FrameInformation(_frameInfo[Index]);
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
               // No null branch: a null value fails when TheObject is read and comes back as
               // ArgumentException. The indexer therefore never stores a null frame, and neither
               // does CopyFrom, which skips nulls.
               _frameInfo[Index] = (Leadtools.Jpeg2000.Jpeg2000FrameInformation)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IJpeg2000FrameInformationIndexProperty Implementations

      void IJpeg2000FrameInformationIndexProperty.CopyFrom(ref Jpeg2000FrameInformation[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Null source entries are skipped and do not use a destination slot. With source [f0,
            // null, f2], sourceIndex 0 and length 3, f0 lands at _frameInfo[destinationIndex] and
            // f2 lands at _frameInfo[destinationIndex + 1].
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  // An i at or beyond the array length throws IndexOutOfRangeException, reported
                  // as ArgumentException. Earlier writes are kept.
                  _frameInfo[i] = (Leadtools.Jpeg2000.Jpeg2000FrameInformation)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void IJpeg2000FrameInformationIndexProperty.CopyTo(ref IJpeg2000FrameInformation[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Fills destination[destinationIndex] through destination[destinationIndex + length -
            // 1] without skipping nulls. The destination array must already exist and be long
            // enough, since it is never reallocated.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               destination[i] = new Jpeg2000FrameInformation(_frameInfo[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Indexed access to a library array of box information elements. Jpeg2000FileInformation
   /// creates one of these for each of its box tables.
   /// </summary>
   [Guid("01651349-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.BoxInfoElementIndxProp")]
   public class BoxInformationElementIndexProperty : IBoxInformationElementIndexProperty
   {
      #region Private fields/attributes

      /// <summary>
      /// Fixed-length array shared with whoever supplied it. The elements are replaced in place.
      /// </summary>
      private Leadtools.Jpeg2000.BoxInformationElement[] _boxInfoElement;

      #endregion

      #region Constructors

      public BoxInformationElementIndexProperty(Leadtools.Jpeg2000.BoxInformationElement[] boxInfoElement)
      {
         _boxInfoElement = boxInfoElement;
      }

      #endregion

      #region Public Properties

      public BoxInformationElement this[int Index]
      {
         get
         {
            try
            {
               return new BoxInformationElement(_boxInfoElement[Index]);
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
               // A null value fails at TheObject and surfaces as ArgumentException, so no null
               // element is stored through the indexer.
               _boxInfoElement[Index] = (Leadtools.Jpeg2000.BoxInformationElement)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IBoxInformationElementIndexProperty Implementations

      void IBoxInformationElementIndexProperty.CopyFrom(ref BoxInformationElement[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // length entries from sourceIndex; null entries are skipped without advancing the destination.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  _boxInfoElement[i] = (Leadtools.Jpeg2000.BoxInformationElement)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void IBoxInformationElementIndexProperty.CopyTo(ref IBoxInformationElement[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Each element in the range gets its own new wrapper, and the element is stored by
            // reference. Edits made through a returned wrapper therefore change the element still
            // held in _boxInfoElement.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               destination[i] = new BoxInformationElement(_boxInfoElement[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   /// <summary>
   /// Indexed access to a list of library UUID ids, following the same conversion and copy scheme
   /// as the box lists.
   /// </summary>
   [Guid("0165134A-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXJpeg2000.UuidIdIndxProp")]
   public class UuidIdIndexProperty : IUuidIdIndexProperty
   {
      #region Private fields/attributes

      private List<Leadtools.Jpeg2000.UuidId> _ids;

      #endregion

      #region Constructors

      public UuidIdIndexProperty(List<Leadtools.Jpeg2000.UuidId> ids)
      {
         _ids = ids;
      }

      #endregion

      #region Public Properties

      public UuidId this[int Index]
      {
         get
         {
            try
            {
               return new UuidId(_ids[Index]);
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
               // There is no null branch, unlike the box lists: a null value is reported as
               // ArgumentException, and neither the indexer nor CopyFrom ever stores a null id.
               _ids[Index] = (Leadtools.Jpeg2000.UuidId)value.TheObject;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      #endregion

      #region IUuidIdIndexProperty Implementations

      void IUuidIdIndexProperty.CopyFrom(ref UuidId[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Copies length entries from sourceIndex, packing the non-null ids together.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               if (source[s] != null)
               {
                  // Replaces an existing list entry. The list cannot grow through this method.
                  _ids[i] = (Leadtools.Jpeg2000.UuidId)source[s].TheObject;
                  i += 1;
               }
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      void IUuidIdIndexProperty.CopyTo(ref IUuidId[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // The destination needs destinationIndex + length slots, or the copy
            // stops partway with earlier slots already written.
            for (int s = sourceIndex; s < sourceIndex + length; s++)
            {
               destination[i] = new UuidId(_ids[s]);
               i += 1;
            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion
   }

   //
   // Classes
   //
   [Guid("0165135E-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("VALNODEXJpeg2000.BoxInfoElement")]
   public class BoxInformationElement : IBoxInformationElement
   {
      #region Private fields/attributes

      /// <summary>
      /// The wrapped library element. The properties below read and write it directly, so the
      /// wrapper holds no values of its own.
      /// </summary>
      private Leadtools.Jpeg2000.BoxInformationElement _theObject;

      #endregion

      #region Constructors

      /// <summary>
      /// Creates a new library element, so the interface properties work right away.
      /// </summary>
      public BoxInformationElement()
      {
         _theObject = new Leadtools.Jpeg2000.BoxInformationElement();
      }

      /// <summary>
      /// Stores the given library element by reference, which is how the index properties wrap
      /// existing elements on read. Any other type throws InvalidCastException. Null passes the
      /// cast and leaves the interface properties to throw NullReferenceException when used.
      /// </summary>
      public BoxInformationElement(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.BoxInformationElement)theObject;
      }

      #endregion

      #region TheObject

      /// <summary>
      /// Exposes the wrapped element untyped, so the index property setters and CopyFrom can cast
      /// it back and store it. It is virtual, so a subclass can override it.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            // Replacing the object redirects all later property calls to the new element. The same
            // cast rules as the constructor apply.
            _theObject = (Leadtools.Jpeg2000.BoxInformationElement)value;
         }
      }

      #endregion

      #region IBoxInformationElement Implementations

      /// <summary>
      /// These properties are explicit interface implementations, reachable only through
      /// IBoxInformationElement.
      /// </summary>
      int IBoxInformationElement.DataSize
      {
         get
         {
            // The explicit (int) cast converts the library value to the interface's int. The
            // setter assigns the int straight back to the library property.
            return (int)_theObject.DataSize;
         }
         set
         {
            _theObject.DataSize = value;
         }
      }

      int IBoxInformationElement.DataOffset
      {
         get
         {
            // Same conversion as DataSize. An offset comes through unchanged only while it fits in
            // an int.
            return (int)_theObject.DataOffset;
         }
         set
         {
            _theObject.DataOffset = value;
         }
      }

      int IBoxInformationElement.BoxSize
      {
         get
         {
            return (int)_theObject.BoxSize;
         }
         set
         {
            _theObject.BoxSize = value;
         }
      }

      int IBoxInformationElement.BoxOffset
      {
         get
         {
            return (int)_theObject.BoxOffset;
         }
         set
         {
            _theObject.BoxOffset = value;
         }
      }

      #endregion
   }

   /// <summary>
   /// Wraps a library file information object and presents each of its box tables as a pair: an
   /// index property over the table and a count.
   /// </summary>
   [Guid("0165135B-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("VALNODEXJpeg2000.Jpeg2000FileInfo")]
   public class Jpeg2000FileInformation : IJpeg2000FileInformation
   {
      #region Private fields/attributes

      /// <summary>
      /// Every table and count below is read from this object at call time, so nothing is cached in
      /// the wrapper.
      /// </summary>
      private Leadtools.Jpeg2000.Jpeg2000FileInformation _theObject;

      #endregion

      #region Constructors

      public Jpeg2000FileInformation()
      {
         _theObject = new Leadtools.Jpeg2000.Jpeg2000FileInformation();
      }

      /// <summary>
      /// Same cast rules as the other wrappers: a wrong type throws InvalidCastException, and null
      /// leaves every property to fail on use.
      /// </summary>
      public Jpeg2000FileInformation(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.Jpeg2000FileInformation)theObject;
      }

      #endregion

      #region TheObject

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.Jpeg2000FileInformation)value;
         }
      }

      #endregion
      #region IJpeg2000FileInformation Interface Implementations

      /// <summary>
      /// Builds a new index property on each call, around the array the library object holds at
      /// that moment, so writes through it edit that array. A null Frame gives null rather than an
      /// empty index property.
      /// </summary>
      IJpeg2000FrameInformationIndexProperty IJpeg2000FileInformation.Frame
      {
         get
         {
            if (_theObject.Frame == null)
               return null;
            else
               return new Jpeg2000FrameInformationIndexProperty(_theObject.Frame);
         }
      }

      /// <summary>
      /// Returns 0 for a null Frame, so a count of 0 does not tell a caller whether Frame will
      /// return null or a wrapper over an empty array.
      /// </summary>
      int IJpeg2000FileInformation.FrameCount
      {
         get
         {
            if (_theObject.Frame == null)
               return 0;
            else
               return _theObject.Frame.Length;
         }
      }

      /// <summary>
      /// Same null-to-null pairing as Frame. Each box table from here down is wrapped in
      /// BoxInformationElementIndexProperty, and they differ only in which library array they read.
      /// </summary>
      IBoxInformationElementIndexProperty IJpeg2000FileInformation.FragmentTable
      {
         get
         {
            if (_theObject.FragmentTable == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.FragmentTable);
         }
      }

      /// <summary>
      /// Returns 0 when the table is null, otherwise its Length. A caller can loop from 0 to this
      /// count - 1 on the FragmentTable index property without going out of range.
      /// </summary>
      int IJpeg2000FileInformation.FragmentTableCount
      {
         get
         {
            if (_theObject.FragmentTable == null)
               return 0;
            else
               return _theObject.FragmentTable.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.CodeStream
      {
         get
         {
            if (_theObject.CodeStream == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.CodeStream);
         }
      }

      /// <summary>
      /// Returns 0 for a null CodeStream table, matching the null that the CodeStream property
      /// returns in that case.
      /// </summary>
      int IJpeg2000FileInformation.CodeStreamCount
      {
         get
         {
            if (_theObject.CodeStream == null)
               return 0;
            else
               return _theObject.CodeStream.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Composition
      {
         get
         {
            if (_theObject.Composition == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Composition);
         }
      }

      int IJpeg2000FileInformation.CompositionCount
      {
         get
         {
            if (_theObject.Composition == null)
               return 0;
            else
               return _theObject.Composition.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.DesiredReproduction
      {
         get
         {
            if (_theObject.DesiredReproduction == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.DesiredReproduction);
         }
      }

      int IJpeg2000FileInformation.DesiredReproductionCount
      {
         get
         {
            if (_theObject.DesiredReproduction == null)
               return 0;
            else
               return _theObject.DesiredReproduction.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Association
      {
         get
         {
            if (_theObject.Association == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Association);
         }
      }

      int IJpeg2000FileInformation.AssociationCount
      {
         get
         {
            if (_theObject.Association == null)
               return 0;
            else
               return _theObject.Association.Length;
         }
      }

      /// <summary>
      /// Wrapped only when the library array is non-null. The count below follows the same
      /// 0-for-null rule.
      /// </summary>
      IBoxInformationElementIndexProperty IJpeg2000FileInformation.UuidInformation
      {
         get
         {
            if (_theObject.UuidInformation == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.UuidInformation);
         }
      }

      int IJpeg2000FileInformation.UuidInformationCount
      {
         get
         {
            if (_theObject.UuidInformation == null)
               return 0;
            else
               return _theObject.UuidInformation.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.IntellectualPropertyRights
      {
         get
         {
            if (_theObject.IntellectualPropertyRights == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.IntellectualPropertyRights);
         }
      }

      int IJpeg2000FileInformation.IntellectualPropertyRightsCount
      {
         get
         {
            if (_theObject.IntellectualPropertyRights == null)
               return 0;
            else
               return _theObject.IntellectualPropertyRights.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Uuid
      {
         get
         {
            if (_theObject.Uuid == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Uuid);
         }
      }

      int IJpeg2000FileInformation.UuidCount
      {
         get
         {
            if (_theObject.Uuid == null)
               return 0;
            else
               return _theObject.Uuid.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.BinaryFilter
      {
         get
         {
            if (_theObject.BinaryFilter == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.BinaryFilter);
         }
      }

      int IJpeg2000FileInformation.BinaryFilterCount
      {
         get
         {
            if (_theObject.BinaryFilter == null)
               return 0;
            else
               return _theObject.BinaryFilter.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.DigitalSignature
      {
         get
         {
            if (_theObject.DigitalSignature == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.DigitalSignature);
         }
      }

      int IJpeg2000FileInformation.DigitalSignatureCount
      {
         get
         {
            if (_theObject.DigitalSignature == null)
               return 0;
            else
               return _theObject.DigitalSignature.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.MediaData
      {
         get
         {
            if (_theObject.MediaData == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.MediaData);
         }
      }

      int IJpeg2000FileInformation.MediaDataCount
      {
         get
         {
            if (_theObject.MediaData == null)
               return 0;
            else
               return _theObject.MediaData.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Mpeg7
      {
         get
         {
            if (_theObject.Mpeg7 == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Mpeg7);
         }
      }

      int IJpeg2000FileInformation.Mpeg7Count
      {
         get
         {
            if (_theObject.Mpeg7 == null)
               return 0;
            else
               return _theObject.Mpeg7.Length;
         }
      }

      /// <summary>
      /// Same pattern: null table gives null here and 0 from FreeCount.
      /// </summary>
      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Free
      {
         get
         {
            if (_theObject.Free == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Free);
         }
      }

      int IJpeg2000FileInformation.FreeCount
      {
         get
         {
            if (_theObject.Free == null)
               return 0;
            else
               return _theObject.Free.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Xml
      {
         get
         {
            if (_theObject.Xml == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Xml);
         }
      }

      int IJpeg2000FileInformation.XmlCount
      {
         get
         {
            if (_theObject.Xml == null)
               return 0;
            else
               return _theObject.Xml.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.DataReference
      {
         get
         {
            if (_theObject.DataReference == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.DataReference);
         }
      }

      int IJpeg2000FileInformation.DataReferenceCount
      {
         get
         {
            if (_theObject.DataReference == null)
               return 0;
            else
               return _theObject.DataReference.Length;
         }
      }

      IBoxInformationElementIndexProperty IJpeg2000FileInformation.Header
      {
         get
         {
            if (_theObject.Header == null)
               return null;
            else
               return new BoxInformationElementIndexProperty(_theObject.Header);
         }
      }

      int IJpeg2000FileInformation.HeaderCount
      {
         get
         {
            if (_theObject.Header == null)
               return 0;
            else
               return _theObject.Header.Length;
         }
      }

      /// <summary>
      /// Casts the library format value to SelnoFen.Jpeg2000FileFormat by its numeric value. The
      /// property is read-only, so the format cannot be set through this interface.
      /// </summary>
      Jpeg2000FileFormat IJpeg2000FileInformation.Format
      {
         get
         {
            return (SelnoFen.Jpeg2000FileFormat)_theObject.Format;
         }
      }

      #endregion
   }

   [Guid("0165135D-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("VALNODEXJpeg2000.Jpeg2000FrameInfo")]
   public class Jpeg2000FrameInformation : IJpeg2000FrameInformation
   {
      #region Private fields/attributes

      /// <summary>
      /// The wrapped library frame. Width, Height, BitsPerPixel and CodeStream all read and write
      /// it directly.
      /// </summary>
      private Leadtools.Jpeg2000.Jpeg2000FrameInformation _theObject;

      #endregion

      #region Constructors

      public Jpeg2000FrameInformation()
      {
         _theObject = new Leadtools.Jpeg2000.Jpeg2000FrameInformation();
      }

      /// <summary>
      /// Used by Jpeg2000FrameInformationIndexProperty to wrap frames on read and in CopyTo, so
      /// this wrapper and the array share the frame.
      /// </summary>
      public Jpeg2000FrameInformation(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.Jpeg2000FrameInformation)theObject;
      }

      #endregion

      #region TheObject

      /// <summary>
      /// Lets the frame index property unwrap this object back into the library array.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.Jpeg2000FrameInformation)value;
         }
      }

      #endregion

      #region IJpeg2000FrameInformation Interface Implementations

      /// <summary>
      /// Passed straight through, with no cast and no range check in the wrapper.
      /// </summary>
      int IJpeg2000FrameInformation.BitsPerPixel
      {
         get
         {
            return _theObject.BitsPerPixel;
         }
         set
         {
            _theObject.BitsPerPixel = value;
         }
      }

      int IJpeg2000FrameInformation.Height
      {
         get
         {
            return _theObject.Height;
         }
         set
         {
            _theObject.Height = value;
         }
      }

      int IJpeg2000FrameInformation.Width
      {
         get
         {
            return _theObject.Width;
         }
         set
         {
            _theObject.Width = value;
         }
      }

      /// <summary>
      /// Unlike the file information tables, there is no null check here: the library array goes as
      /// it is to a new Int32IndexProperty on each call.
      /// </summary>
      IInt32IndexProperty IJpeg2000FrameInformation.CodeStream
      {
         get
         {
            return new Int32IndexProperty(_theObject.CodeStream);
         }
      }

      /// <summary>
      /// Reads Length without a null guard, so a null library CodeStream makes this getter throw
      /// NullReferenceException, which is not converted to ArgumentException here.
      /// </summary>
      int IJpeg2000FrameInformation.CodeStreamCount
      {
         get
         {
            return _theObject.CodeStream.Length;
         }
         set
         {
            // Setting the count always allocates a new zero-filled array. Setting 3 gives [0, 0,
            // 0] and discards any earlier values, even when the size is unchanged, so set the
            // count before writing entries through CodeStream. A negative value throws
            // OverflowException.
            _theObject.CodeStream = new int[value];
         }
      }

      #endregion
   }
}
