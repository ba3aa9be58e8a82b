/*
 * Wraps toolkit metadata collections, plain arrays, a list and a native memory block in indexable
 * objects that read, write and bulk-copy elements through CopyFrom and CopyTo. Every class keeps
 * the storage it was given by reference, except the IntPtr mode of ByteIndexProperty, which works
 * on a managed snapshot. So writes land in the caller's own array or collection. Object-valued
 * indexers return a new wrapper around the stored toolkit object, and their setters unwrap values
 * through TheObject. Points and PointsF hand out XYFactors and FloatXYFactors views that hold the
 * store plus an index, so setting X or Y edits the backing point. Most members catch any failure
 * and rethrow it as ArgumentException carrying only the message, and a copy that fails partway
 * keeps the elements it already wrote.
 */
using System;
using System.Collections.Generic;
using Leadtools;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalteRex
{
   // --------------------------------------------------------------------
   // MarkersIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.MarkersIndxProp")]
   [GuidAttribute("01651208-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class MarkersIndexProperty: IMarkersIndexProperty
   {
      /// <summary>
      /// Held by reference, not copied, so writes through the indexer and CopyFrom change the
      /// caller's collection itself.
      /// </summary>
      private RasterCollection<Leadtools.RasterMarkerMetadata> _markers;

      /// <summary>
      /// No null check is made here; a null collection fails only on first access, and that failure
      /// comes back as an ArgumentException.
      /// </summary>
      public MarkersIndexProperty(RasterCollection<Leadtools.RasterMarkerMetadata> markers)
      {
         _markers = markers;
      }

      public RasterMarkerMetadata this[int Index]
      {
         get
         {
            try
            {
               // Each read builds a new wrapper around the stored toolkit object, so two reads of
               // the same index give two distinct wrapper objects.
               return new RasterMarkerMetadata(_markers[Index]);
            }
            catch (Exception e)
            {
               // Any failure, such as an index outside the collection, becomes an
               // ArgumentException with only the original message; the original exception type is
               // not passed on.
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // Null is stored as null. Any other value is unwrapped through TheObject and cast
               // to the toolkit marker type, so a wrapper holding some other object fails the cast
               // and is reported as ArgumentException.
               _markers[Index] = value == null ? null : (Leadtools.RasterMarkerMetadata)value.TheObject;
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      /// <summary>
      /// Writes into existing slots of the collection; nothing here adds items, so each destination
      /// slot reached must already exist.
      /// </summary>
      void IMarkersIndexProperty.CopyFrom(ref RasterMarkerMetadata[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i is the next collection slot to write and moves separately from j, because null
            // source entries are skipped.
            int i = destinationIndex;
            // length is a count of source items. With sourceIndex 2 and length 5, source items 2
            // to 6 are read.
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               // A null entry uses up source position j but no destination slot. With
               // destinationIndex 0 and source items A, null, B, slots 0 and 1 get A and B, and
               // slot 2 is left unchanged.
               if (source[j] != null)
               {
                  _markers[i] = (Leadtools.RasterMarkerMetadata)source[j].TheObject;
                  i++;
               }
            }
         }
         catch (Exception e)
         {
            // Items written before a failure stay in the collection; nothing is rolled back.
            throw new System.ArgumentException(e.Message);
         }
      }

      /// <summary>
      /// The array is passed by ref, but only its elements are replaced; the array reference itself
      /// is never reassigned.
      /// </summary>
      void IMarkersIndexProperty.CopyTo(ref IRasterMarkerMetadata[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // k advances on every step because nothing is skipped. With sourceIndex 2,
            // destinationIndex 0 and length 3, destination slots 0 to 2 get wrappers for items 2
            // to 4.
            int k = destinationIndex;
            // As in CopyFrom, length is the count of the source range. A source index at or
            // past the collection size throws, and the error is reported as an ArgumentException.
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               destination[k] = new RasterMarkerMetadata(_markers[i]);
               k++;
            }
         }
         catch (Exception e)
         {
            // A destination array too short for destinationIndex plus length throws on the first
            // slot past its end, and the slots filled before that keep their wrappers.
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // CommentsIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.CommentsIndxProp")]
   [GuidAttribute("01651209-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CommentsIndexProperty: ICommentsIndexProperty
   {
      /// <summary>
      /// Held by reference, so indexer and CopyFrom writes change the caller's comment collection.
      /// </summary>
      private RasterCollection<Leadtools.RasterCommentMetadata> _comments;

      public CommentsIndexProperty(RasterCollection<Leadtools.RasterCommentMetadata> comments)
      {
         _comments = comments;
      }

      public RasterCommentMetadata this[int Index]
      {
         get
         {
            try
            {
               // A new wrapper is built on every read; it is not cached.
               return new RasterCommentMetadata(_comments[Index]);
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // Null is stored as null; any other value is unwrapped through TheObject and cast
               // to the toolkit comment type.
               _comments[Index] = value == null ? null : (Leadtools.RasterCommentMetadata)value.TheObject;
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void ICommentsIndexProperty.CopyFrom(ref RasterCommentMetadata[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i counts destination slots and advances only when a non-null source entry is
            // written.
            int i = destinationIndex;
            // length is a count and null source entries are skipped without advancing
            // i. The rules are the same as for markers.
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               if (source[j] != null)
               {
                  _comments[i] = (Leadtools.RasterCommentMetadata)source[j].TheObject;
                  i++;
               }
            }
         }
         catch (Exception e)
         {
            // Comments written before the failure stay in the collection.
            throw new System.ArgumentException(e.Message);
         }
      }

      void ICommentsIndexProperty.CopyTo(ref IRasterCommentMetadata[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // k advances once per source item, since no null check is made on the way out.
            int k = destinationIndex;
            // length is a count, so sourceIndex 1 with length 3 reads comments 1 to 3.
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               destination[k] = new RasterCommentMetadata(_comments[i]);
               k++;
            }
         }
         catch (Exception e)
         {
            // A destination array too short throws partway, and slots already filled keep their
            // wrappers.
            throw new System.ArgumentException(e.Message);
         }
      }

   }

   // --------------------------------------------------------------------
   // TagsIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.TagsIndxProp")]
   [GuidAttribute("0165120A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class TagsIndexProperty: ITagsIndexProperty
   {
      /// <summary>
      /// Held by reference, so writes change the caller's tag collection.
      /// </summary>
      private RasterCollection<Leadtools.RasterTagMetadata> _tags;

      public TagsIndexProperty(RasterCollection<Leadtools.RasterTagMetadata> tags)
      {
         _tags = tags;
      }

      public RasterTagMetadata this[int Index]
      {
         get
         {
            try
            {
               // Each read returns a new wrapper around the stored toolkit tag.
               return new RasterTagMetadata(_tags[Index]);
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // Null is stored as null; other values are unwrapped through TheObject and must
               // hold a toolkit tag or the cast fails.
               _tags[Index] = value == null ? null : (Leadtools.RasterTagMetadata)value.TheObject;
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      /// <summary>
      /// Overwrites existing slots only; it never adds tags to the collection.
      /// </summary>
      void ITagsIndexProperty.CopyFrom(ref RasterTagMetadata[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // length counts source positions, not writes. With sourceIndex 1, length 3,
            // destinationIndex 0 and source items 1 to 3 being X, null, Y, X goes to slot 0 and Y
            // to slot 1.
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               if (source[j] != null)
               {
                  _tags[i] = (Leadtools.RasterTagMetadata)source[j].TheObject;
                  i++;
               }
            }
         }
         catch (Exception e)
         {
            // Tags already written before the failure remain in the collection.
            throw new System.ArgumentException(e.Message);
         }
      }

      void ITagsIndexProperty.CopyTo(ref IRasterTagMetadata[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int k = destinationIndex;
            // length is a count, and every tag is wrapped in a new object.
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               destination[k] = new RasterTagMetadata(_tags[i]);
               k++;
            }
         }
         catch (Exception e)
         {
            // Slots filled before a failure keep their new wrappers.
            throw new System.ArgumentException(e.Message);
         }
      }

   }

   // --------------------------------------------------------------------
   // Pts

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.Pts")]
   [GuidAttribute("0165120B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class Points: IPointsIndexProperty
   {
      /// <summary>
      /// Only one of _points and _rasterCollectionPoints is set, depending on the constructor, and
      /// bFromRasterCollection selects which one every member uses.
      /// </summary>
      private System.Drawing.Point[] _points;
      private RasterCollection<System.Drawing.Point> _rasterCollectionPoints;
      private bool bFromRasterCollection;

      //Constructor for Point[] points
      public Points(System.Drawing.Point[] points)
      {
         bFromRasterCollection = false;
         _points = points;
      }

      // Constructor for RasterCollection<Point> points
      public Points(RasterCollection<System.Drawing.Point> points)
      {
         bFromRasterCollection = true;
         _rasterCollectionPoints = points;
      }

      /// <summary>
      /// Unlike the metadata indexers, neither accessor catches exceptions, so a bad index or a
      /// null value throws its own exception type, not ArgumentException.
      /// </summary>
      public IPoint this[int Index]
      {
         get
         {
            if (bFromRasterCollection)
            {
               // Returns a live view that holds the collection and Index, not a copy of the point;
               // later X or Y reads and writes through it go straight to the collection. The index
               // is not checked until X or Y is used.
               return new XYFactors(_rasterCollectionPoints, Index);
            }
            else
            {
               return new XYFactors(_points, Index);
            }
         }
         set
         {
            if (bFromRasterCollection)
            {
               // The collection indexer yields a copy of the struct, so the whole Point is
               // replaced. Setting X on that copy would leave the collection unchanged.
               _rasterCollectionPoints[Index] = new System.Drawing.Point(value.X, value.Y);
            }
            else
            {
               // Array elements are variables, so X and Y can be set in place without building a
               // new Point.
               _points[Index].X = value.X;
               _points[Index].Y = value.Y;
            }
         }
      }

      void IPointsIndexProperty.CopyFrom(ref Point[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // z is the next destination slot and advances only when a non-null source entry is
            // converted and stored.
            int z = destinationIndex;
            // length is a count, so sourceIndex 1 with length 4 copies points 1 to 4.
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               if (source[i] != null)
               {
                  // Both branches store the same ToPoint result; only the backing store differs.
                  if (bFromRasterCollection)
                  {
                     _rasterCollectionPoints[z] = source[i].ToPoint();
                  }
                  else
                  {
                     _points[z] = source[i].ToPoint();
                  }
                  z++;
               }
            }
         }
         catch (Exception e)
         {
            // Points stored before the failure stay in the backing store.
            throw new System.ArgumentException(e.Message);
         }
      }

      void IPointsIndexProperty.CopyTo(ref IPoint[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Each step passes a System.Drawing.Point by value to a new Point wrapper, so edits
            // made to those wrappers cannot reach this store.
            if (bFromRasterCollection)
            {
               int i = destinationIndex;
               for (int j = sourceIndex; j < sourceIndex + length; j++)
               {
                  destination[i] = new Point(_rasterCollectionPoints[j]);
                  i++;
               }
            }
            else
            {
               try
               {
                  int i = destinationIndex;
                  for (int j = sourceIndex; j < sourceIndex + length; j++)
                  {
                     destination[i] = new Point(_points[j]);
                     i++;
                  }
               }
               catch (Exception e)
               {
                  // The inner handler's ArgumentException is caught again by the outer handler,
                  // and the caller still receives an ArgumentException with the original message.
                  throw new System.ArgumentException(e.Message);
               }
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // XYFacts

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.XYFacts")]
   [GuidAttribute("0165120C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class XYFactors: IPoint
   {
      /// <summary>
      /// Uses the same two-store scheme as Points; _index, fixed at construction, picks the element
      /// every access reads or writes.
      /// </summary>
      private System.Drawing.Point[] _points;
      private RasterCollection<System.Drawing.Point> _rasterCollectionPoints;
      private bool bFromRasterCollection;
      private int _index;

      // Cosnrtuctor for Point[] points
      public XYFactors(System.Drawing.Point[] points, int Index)
      {
         bFromRasterCollection = false;
         _points = points;
         // The index is not validated here; an out-of-range index fails on the first X or Y
         // access, and none of these accessors catch exceptions.
         _index = Index;
      }

      // Cosnrtuctor for <RasterCollection<Point> points
      public XYFactors(RasterCollection<System.Drawing.Point> points, int Index)
      {
         bFromRasterCollection = true;
         _rasterCollectionPoints = points;
         _index = Index;
      }

      int IPoint.X
      {
         get
         {
            if (bFromRasterCollection)
            {
               // Each read goes to the store, so it reflects any change made to the point since
               // this view was created.
               return _rasterCollectionPoints[_index].X;
            }
            else
            {
               return _points[_index].X;
            }
         }
         set
         {
            if (bFromRasterCollection)
            {
               // A read-modify-write is needed because the collection returns a copy. For a point
               // (3, 4), setting X to 10 reads (3, 4), makes (10, 4) and stores that back.
               System.Drawing.Point p = _rasterCollectionPoints[_index];
               p.X = value;
               _rasterCollectionPoints[_index] = p;
            }
            else
            {
               // The array element is changed in place, so the owner of the array sees the new X
               // at once.
               _points[_index].X = value;
            }
         }
      }

      int IPoint.Y
      {
         get
         {
            if (bFromRasterCollection)
            {
               return _rasterCollectionPoints[_index].Y;
            }
            else
            {
               return _points[_index].Y;
            }
         }
         set
         {
            if (bFromRasterCollection)
            {
               // Same read-modify-write as X; the stored X is carried over unchanged.
               System.Drawing.Point p = _rasterCollectionPoints[_index];
               p.Y = value;
               _rasterCollectionPoints[_index] = p;
            }
            else
            {
               // Changed in place in the caller's array.
               _points[_index].Y = value;
            }
         }
      }
   }

   // --------------------------------------------------------------------
   // PointsF

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.PtsF")]
   [GuidAttribute("0165120D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class PointsF: IPointsFIndexProperty
   {
      /// <summary>
      /// Held by reference, so writes through views and CopyFrom reach the caller's array.
      /// </summary>
      private System.Drawing.PointF[] _pointsF;
      private int _index;

      public PointsF(System.Drawing.PointF[] pointsF)
      {
         _pointsF = pointsF;
      }

      public IPointF this[int Index]
      {
         get
         {
            // Returns a live view over the array and index rather than a copy; the index is
            // checked only when X or Y is used.
            return new FloatXYFactors(_pointsF, Index);
         }
         set
         {
            // Set in place on the array element. There is no try block, so a null value or a bad
            // index throws its own exception type.
            _pointsF[Index].X = value.X;
            _pointsF[Index].Y = value.Y;
         }
      }

      int IPointsFIndexProperty.Index
      {
         get
         {
            return _index;
         }
      }

      void IPointsFIndexProperty.CopyFrom(ref PointF[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // z is the next destination slot and advances only for non-null source entries.
            int z = destinationIndex;
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               // Null entries are skipped and z is not advanced. length is a count.
               if (source[i] != null)
               {
                  // The ToPoint result is stored into the PointF array slot.
                  _pointsF[z] = source[i].ToPoint();
                  z++;
               }
            }
         }
         catch (Exception e)
         {
            // PointF values stored before the failure are kept.
            throw new System.ArgumentException(e.Message);
         }
      }

      void IPointsFIndexProperty.CopyTo(ref IPointF[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            try
            {
               int i = destinationIndex;
               // length is a count, and each point is wrapped in a new PointF object.
               for (int j = sourceIndex; j < sourceIndex + length; j++)
               {
                  // The PointF value is passed by value, so the new wrapper cannot write back into
                  // _pointsF.
                  destination[i] = new PointF(_pointsF[j]);
                  i++;
               }
            }
            catch (Exception e)
            {
               // This ArgumentException is caught and wrapped once more by the outer handler,
               // keeping the same message.
               throw new System.ArgumentException(e.Message);
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // FloatXYFactors

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.FloatXYFacts")]
   [GuidAttribute("0165120E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class FloatXYFactors: IPointF
   {
      /// <summary>
      /// Holds the caller's array and one index; every access goes to that element, and no member
      /// catches exceptions.
      /// </summary>
      private System.Drawing.PointF[] _pointsF;
      private int _index;

      public FloatXYFactors(System.Drawing.PointF[] pointsF, int Index)
      {
         _pointsF = pointsF;
         _index = Index;
      }

      float IPointF.X
      {
         get
         {
            return _pointsF[_index].X;
         }
         set
         {
            // Array elements are variables, so the float is set in place in the caller's array.
            _pointsF[_index].X = value;
         }
      }

      float IPointF.Y
      {
         get
         {
            return _pointsF[_index].Y;
         }
         set
         {
            _pointsF[_index].Y = value;
         }
      }
   }

   // --------------------------------------------------------------------
   // ByteIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.ByteIndxProp")]
   [GuidAttribute("0165120F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ByteIndexProperty: IByteIndexProperty
   {
      /// <summary>
      /// In byte[] mode this is the caller's array itself; in IntPtr mode it is a managed snapshot
      /// of the native block, sized by the constructor's length.
      /// </summary>
      private byte[] _byteData;
      /// <summary>
      /// Native block address; nothing in this class allocates or frees it, so the block must stay
      /// valid while this object is used.
      /// </summary>
      private System.IntPtr _ptrData;
      private bool bFromIntPtr;

      // Constructor for the byte[] arrvay property
      public ByteIndexProperty(byte[] byteData)
      {
         _byteData = byteData;
         bFromIntPtr = false;
      }

      // Constructor for the IntPtr* property
      public ByteIndexProperty(System.IntPtr ptrData, int length)
      {
         // The constructor has no try block, so a failure here, such as a negative length when
         // allocating the snapshot, throws its own exception type.
         _ptrData = ptrData;
         _byteData = new byte[length];
         // Takes a snapshot of length bytes at construction; a length of 0 gives an empty
         // snapshot.
         Marshal.Copy(_ptrData, _byteData, 0, length);
         bFromIntPtr = true;
      }

      public byte this[int Index]
      {
         get
         {
            try
            {
               // In IntPtr mode this reads the snapshot, not the native block.
               return _byteData[Index];
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // The snapshot is updated first, so the copy that follows carries the new byte.
               _byteData[Index] = value;
               if (bFromIntPtr)
               {
                  // The whole snapshot is written back, not just one byte. With a 16-byte
                  // snapshot, setting index 3 rewrites all 16 native bytes, replacing anything
                  // other code stored there after the snapshot was taken.
                  Marshal.Copy(_byteData, 0, _ptrData, _byteData == null ? 0 : _byteData.Length);
               }
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IByteIndexProperty.CopyFrom(ref byte[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            if (bFromIntPtr)
            {
               // In this mode the bytes go destinationIndex bytes into the native block, and the
               // snapshot is refreshed from it.
               Marshal.Copy(source, sourceIndex, new IntPtr(_ptrData.ToInt64() + destinationIndex), length);
               // The snapshot is reloaded so the indexer sees the new bytes. With destinationIndex
               // 4 and length 2, native bytes 4 and 5 change, and then all bytes are copied back
               // into _byteData.
               Marshal.Copy(_ptrData, _byteData, 0, _byteData.Length);
            }
            else
            {
               // Array.Copy checks both ranges against the array bounds and throws before copying
               // anything if either is out of range; that error is rethrown as ArgumentException.
               Array.Copy(source, sourceIndex, _byteData, destinationIndex, length);
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }

      void IByteIndexProperty.CopyTo(ref byte[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            if (bFromIntPtr)
            {
               // In this overload the third argument is the offset in the destination array. The
               // read starts sourceIndex bytes into the native block.
               Marshal.Copy(new IntPtr(_ptrData.ToInt64() + sourceIndex), destination, destinationIndex, length);
            }
            else
            {
               // In byte[] mode this reads the caller's array directly.
               Array.Copy(_byteData, sourceIndex, destination, destinationIndex, length);
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // ReadonlyByteIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.ReadonlyByteIndxProp")]
   [GuidAttribute("01651210-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ReadonlyByteIndexProperty: IReadonlyByteIndexProperty
   {
      /// <summary>
      /// Held by reference: there is no setter, but changes the array's owner makes still show
      /// through the indexer and CopyTo.
      /// </summary>
      private byte[] _byteData;

      public ReadonlyByteIndexProperty(byte[] byteData)
      {
         _byteData = byteData;
      }

      public byte this[int Index]
      {
         get
         {
            try
            {
               return _byteData[Index];
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IReadonlyByteIndexProperty.CopyTo(ref byte[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // With length 0 nothing is copied; out-of-range arguments throw before any element is
            // copied.
            Array.Copy(_byteData, sourceIndex, destination, destinationIndex, length);
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // RasterColorIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true), ProgId("RalteRex.RasClrIndxProp")]
   [GuidAttribute("01651211-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterColorIndexProperty: IRasterColorIndexProperty
   {
      /// <summary>
      /// Internal, unlike the other stores, so code in the same assembly can read or replace
      /// elements directly, bypassing the indexer.
      /// </summary>
      internal Leadtools.RasterColor[] _rasterColorData;
      
      public RasterColorIndexProperty(Leadtools.RasterColor[] rasterColorData)
      {
         _rasterColorData = rasterColorData;
      }

      public RasterColor this[int Index]
      {
         get
         {
            try
            {
               // Each read wraps the stored color in a new RasterColor.
               return new RasterColor(_rasterColorData[Index]);
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // No null check: a null value fails on value.TheObject and is reported as
               // ArgumentException, with nothing stored.
               _rasterColorData[Index] = (Leadtools.RasterColor)value.TheObject;
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IRasterColorIndexProperty.CopyFrom(ref RasterColor[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // z is the next destination slot and moves only when a non-null source color is
            // stored.
            int z = destinationIndex;
            // Null entries are skipped and z is not advanced. length is a count.
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               if (source[i] != null)
               {
                  _rasterColorData[z] = (Leadtools.RasterColor)source[i].TheObject;
                  z++;
               }
            }
         }
         catch (Exception e)
         {
            // Colors written before the failure stay in the array.
            throw new System.ArgumentException(e.Message);
         }
      }

      void IRasterColorIndexProperty.CopyTo(ref IRasterColor[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            int i = destinationIndex;
            // Each color is wrapped in a new RasterColor, and length is a count.
            for (int j = sourceIndex; j < sourceIndex + length; j++)
            {
               destination[i] = new RasterColor(_rasterColorData[j]);
               i++;
            }
         }
         catch (Exception e)
         {
            // Slots filled before a failure keep their new wrappers.
            throw new System.ArgumentException(e.Message);
         }
      }
      public static Leadtools.RasterColor x = new Leadtools.RasterColor(128, 128, 128);
      public static RasterColor y = new RasterColor(x);
   }

   // --------------------------------------------------------------------
   // ShortIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.ShortIndxProp")]
   [GuidAttribute("01651212-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ShortIndexProperty: IShortIndexProperty
   {
      /// <summary>
      /// Held by reference, so the setter and CopyFrom change the caller's array.
      /// </summary>
      private short[] _shortData;

      public ShortIndexProperty(short[] shortData)
      {
         _shortData = shortData;
      }

      public short this[int Index]
      {
         get
         {
            try
            {
               return _shortData[Index];
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               _shortData[Index] = value;
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IShortIndexProperty.CopyFrom(ref short[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // If source is this same array, Array.Copy still gives the correct result for
            // overlapping ranges.
            Array.Copy(source, sourceIndex, _shortData, destinationIndex, length);
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }

      void IShortIndexProperty.CopyTo(ref short[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Values are copied one-to-one, with no conversion.
            Array.Copy(_shortData, sourceIndex, destination, destinationIndex, length);
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // Int32IndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.Int32IndxProp")]
   [GuidAttribute("01651213-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class Int32IndexProperty: IInt32IndexProperty
   {
      /// <summary>
      /// Exactly one of these four stores is set, by whichever constructor was used.
      /// </summary>
      private Int32[] _Int32Data;
      private UInt16[] _ushortData;
      private Int64[] _longData;
      private List<Int32> _int32CollectionData;

      /// <summary>
      /// Set once by each constructor and never changed, so an instance always reads and writes the
      /// same store.
      /// </summary>
      SourceDataType _srcDataType;

      public Int32IndexProperty(Int32[] Int32Data)
      {
         _Int32Data = Int32Data;
         _srcDataType = SourceDataType.CLS_COMPLIANT;
      }

      /// <summary>
      /// Marked CLSCompliant(false) because a UInt16 array appears in this public signature.
      /// </summary>
      [CLSCompliant(false)]
      public Int32IndexProperty(UInt16[] ushortData)
      {
         _ushortData = ushortData;
         _srcDataType = SourceDataType.USHORT;
      }

      public Int32IndexProperty(Int64[] longData)
      {
         _longData = longData;
         _srcDataType = SourceDataType.INT64;
      }

      public Int32IndexProperty(List<Int32> int32CollectionData)
      {
         _int32CollectionData = int32CollectionData;
         _srcDataType = SourceDataType.INT32_COLLECTION;
      }

      public Int32 this[int Index]
      {
         get
         {
            try
            {
               if (_srcDataType == SourceDataType.USHORT)
               {
                  // Every UInt16 value fits in Int32, so this read cannot overflow: 65535 reads
                  // back as 65535.
                  return Convert.ToInt32(_ushortData[Index]);
               }
               else if (_srcDataType == SourceDataType.INT64)
               {
                  // Convert.ToInt32 of a long throws OverflowException outside the Int32 range;
                  // for example, a stored 3000000000 is reported as ArgumentException.
                  return Convert.ToInt32(_longData[Index]);
               }
               else if (_srcDataType == SourceDataType.INT32_COLLECTION)
               {
                  // The list indexer throws for any Index at or beyond Count.
                  return _int32CollectionData[Index];
               }
               else
               {
                  return _Int32Data[Index];
               }
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               if (_srcDataType == SourceDataType.USHORT)
               {
                  // Convert.ToUInt16 throws OverflowException below 0 or above 65535, so setting
                  // -1 stores nothing and reports ArgumentException.
                  _ushortData[Index] = Convert.ToUInt16(value);
               }
               else if (_srcDataType == SourceDataType.INT64)
               {
                  // Widening to Int64 always succeeds.
                  _longData[Index] = Convert.ToInt64(value);
               }
               else if (_srcDataType == SourceDataType.INT32_COLLECTION)
               {
                  _int32CollectionData[Index] = value;
               }
               else if (_srcDataType == SourceDataType.CLS_COMPLIANT)
               {
                  _Int32Data[Index] = value;
               }
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IInt32IndexProperty.CopyFrom(ref Int32[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            if (_srcDataType == SourceDataType.INT32_COLLECTION)
            {
               // nRow is the next list slot. Setting through the list indexer never grows the
               // list, so every slot written must be below Count.
               int nRow = destinationIndex;
               // In both the list branch and the Array.Copy branch below, length is a count.
               for (int i = sourceIndex; i < sourceIndex + length; i++)
               {
                  _int32CollectionData[nRow] = source[i];
                  nRow++;
               }
            }
            else if (_srcDataType == SourceDataType.USHORT || _srcDataType == SourceDataType.INT64)
            {
               // Written through the indexer, which converts each value as a single write does.
               for (int i = 0; i < length; i++)
                  this[destinationIndex + i] = source[sourceIndex + i];
            }
            else
            {
               // Array.Copy checks the ranges first and copies nothing if they are out of range.
               Array.Copy(source, sourceIndex, _Int32Data, destinationIndex, length);
            }
         }
         catch (Exception e)
         {
            // In the per-element branches, values written before a failure, such as an overflow at
            // the third item, stay written.
            throw new System.ArgumentException(e.Message);
         }
      }

      void IInt32IndexProperty.CopyTo(ref Int32[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            if (_srcDataType == SourceDataType.INT32_COLLECTION)
            {
               // Copies length items starting at list position sourceIndex into destination at
               // destinationIndex, and throws if either range runs past its end.
               _int32CollectionData.CopyTo(sourceIndex, destination, destinationIndex, length);
            }
            else if (_srcDataType == SourceDataType.USHORT || _srcDataType == SourceDataType.INT64)
            {
               // Read through the indexer, which converts each value as a single read does.
               for (int i = 0; i < length; i++)
                  destination[destinationIndex + i] = this[sourceIndex + i];
            }
            else
            {
               // Direct Int32-to-Int32 copy with no conversion.
               Array.Copy(_Int32Data, sourceIndex, destination, destinationIndex, length);
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // ReadonlyInt32IndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.ReadonlyInt32IndxProp")]
   [GuidAttribute("01651214-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ReadonlyInt32IndexProperty: IReadonlyInt32IndexProperty
   {
      /// <summary>
      /// Held by reference; there is no setter, but the array's owner can still change the values
      /// read here.
      /// </summary>
      private Int32[] _Int32Data;

      public ReadonlyInt32IndexProperty(Int32[] Int32Data)
      {
         _Int32Data = Int32Data;
      }

      public Int32 this[int Index]
      {
         get
         {
            try
            {
               return _Int32Data[Index];
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IReadonlyInt32IndexProperty.CopyTo(ref Int32[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Out-of-range arguments throw before any element is copied, and the error is reported
            // as ArgumentException.
            Array.Copy(_Int32Data, sourceIndex, destination, destinationIndex, length);
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // ReadonlyRasterColorIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.ReadonlyRasClrIndxProp")]
   [GuidAttribute("01651215-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ReadonlyRasterColorIndexProperty: IReadonlyRasterColorIndexProperty
   {
      /// <summary>
      /// Held by reference; only reads are exposed, and each one wraps a color.
      /// </summary>
      private Leadtools.RasterColor[] _rasterColorData;

      public ReadonlyRasterColorIndexProperty(Leadtools.RasterColor[] rasterColorData)
      {
         _rasterColorData = rasterColorData;
      }

      public RasterColor this[int Index]
      {
         get
         {
            try
            {
               // A new RasterColor wrapper is built on every read.
               return new RasterColor(_rasterColorData[Index]);
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IReadonlyRasterColorIndexProperty.CopyTo(ref IRasterColor[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            try
            {
               int i = destinationIndex;
               // length is a count, and each color is wrapped in a new object.
               for (int j = sourceIndex; j < sourceIndex + length; j++)
               {
                  // Slots filled before a failure keep their wrappers.
                  destination[i] = new RasterColor(_rasterColorData[j]);
                  i++;
               }
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // ReadonlyFloatIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.ReadonlyFloatIndxProp")]
   [GuidAttribute("01651216-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ReadonlyFloatIndexProperty: IReadonlyfloatIndexProperty
   {
      /// <summary>
      /// Held by reference; reads reflect later changes made by the array's owner.
      /// </summary>
      private float[] _floatData;

      public ReadonlyFloatIndexProperty(float[] floatData)
      {
         _floatData = floatData;
      }

      public float this[int Index]
      {
         get
         {
            try
            {
               return _floatData[Index];
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IReadonlyfloatIndexProperty.CopyTo(ref float[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Copies floats one-to-one; bad ranges throw before anything is copied.
            Array.Copy(_floatData, sourceIndex, destination, destinationIndex, length);
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }
   }

   // --------------------------------------------------------------------
   // RasterImageIndexProperty

   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(false), ProgId("RalteRex.RasImgIndxProp")]
   [GuidAttribute("01651217-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterImageIndexProperty: IRasterImageIndexProperty
   {
      /// <summary>
      /// Held by reference, so the setter and CopyFrom replace images in the caller's array.
      /// </summary>
      private Leadtools.RasterImage[] _rasterImages;

      public RasterImageIndexProperty(Leadtools.RasterImage[] rasterImages)
      {
         _rasterImages = rasterImages;
      }

      public RasterImage this[int Index]
      {
         get
         {
            try
            {
               // Each read wraps the stored toolkit image in a new RasterImage.
               return new RasterImage(_rasterImages[Index]);
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // Null clears the slot; any other value is unwrapped through TheObject and must
               // hold a toolkit image or the cast fails.
               _rasterImages[Index] = value == null ? null : (Leadtools.RasterImage)value.TheObject;
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
      }

      void IRasterImageIndexProperty.CopyFrom(ref RasterImage[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Unlike the null-skipping loops above, every source position is written and z
            // advances each step, so destinationIndex 2 with length 3 fills slots 2 to 4.
            int z = destinationIndex;
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
               // A null source entry throws on TheObject here, and the images already stored in
               // earlier slots stay.
               _rasterImages[z] = (Leadtools.RasterImage)source[i].TheObject;
               z++;
            }
         }
         catch (Exception e)
         {
            throw new System.ArgumentException(e.Message);
         }
      }

      void IRasterImageIndexProperty.CopyTo(ref IRasterImage[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            try
            {
               int i = destinationIndex;
               // length is a count. Each image is wrapped in a new RasterImage, and
               // the toolkit image itself is shared with the array.
               for (int j = sourceIndex; j < sourceIndex + length; j++)
               {
                  destination[i] = new RasterImage(_rasterImages[j]);
                  i++;
               }
            }
            catch (Exception e)
            {
               throw new System.ArgumentException(e.Message);
            }
         }
         catch (Exception e)
         {
            // The inner handler's ArgumentException is wrapped again here with the same message.
            throw new System.ArgumentException(e.Message);
         }
      }
   }
}
