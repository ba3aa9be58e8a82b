/*
 * Describes the structure of a JPEG 2000 file as a set of read-only views. These are one frame
 * collection, one indexed collection of box information elements per box category, a matching
 * count for each, and the file format. Every member has only a getter, so callers read the
 * description but cannot change it through this interface.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   /// <summary>
   /// The fixed Guid and dispatch-only binding mean callers reach each property by its DispId, so
   /// the numbering must not change.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165038B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IJpeg2000FileInformation
   {
      /// <summary>
      /// Frame is the only collection here that holds frame information; every other collection
      /// holds box information elements.
      /// </summary>
      [DispId(1)]
      IJpeg2000FrameInformationIndexProperty Frame { get; }

      /// <summary>
      /// The box categories from FragmentTable through Header all share the
      /// IBoxInformationElementIndexProperty type and differ only in which category they index.
      /// </summary>
      [DispId(2)]
      IBoxInformationElementIndexProperty FragmentTable { get; }
      
      [DispId(3)]      
      IBoxInformationElementIndexProperty CodeStream { get; }
      
      [DispId(4)]      
      IBoxInformationElementIndexProperty Composition { get; }
      
      [DispId(5)]      
      IBoxInformationElementIndexProperty DesiredReproduction { get; }
      
      [DispId(6)]      
      IBoxInformationElementIndexProperty Association { get; }
      
      [DispId(7)]      
      IBoxInformationElementIndexProperty UuidInformation { get; }
      
      [DispId(8)]      
      IBoxInformationElementIndexProperty IntellectualPropertyRights { get; }
      
      [DispId(9)]      
      IBoxInformationElementIndexProperty Uuid { get; }
      
      [DispId(10)]      
      IBoxInformationElementIndexProperty BinaryFilter { get; }
      
      [DispId(11)]      
      IBoxInformationElementIndexProperty DigitalSignature { get; }
      
      [DispId(12)]      
      IBoxInformationElementIndexProperty MediaData { get; }
      
      [DispId(13)]      
      IBoxInformationElementIndexProperty Mpeg7 { get; }
      
      [DispId(14)]      
      IBoxInformationElementIndexProperty Free { get; }
      
      [DispId(15)]      
      IBoxInformationElementIndexProperty Xml { get; }
      
      [DispId(16)]      
      IBoxInformationElementIndexProperty DataReference { get; }
      
      [DispId(17)]      
      IBoxInformationElementIndexProperty Header { get; }

      /// <summary>
      /// Format reports the detected file format and is the one member that is neither a collection
      /// nor a count.
      /// </summary>
      [DispId(18)]      
      Jpeg2000FileFormat Format { get; }
      
      /// <summary>
      /// Each count from FrameCount through HeaderCount pairs with the collection of the same name
      /// declared above it.
      /// </summary>
      [DispId(19)]      
      int FrameCount { get; }
      
      [DispId(20)]      
      int FragmentTableCount { get; }
      
      [DispId(21)]      
      int CodeStreamCount { get; }
      
      [DispId(22)]      
      int CompositionCount { get; }
      
      [DispId(23)]      
      int DesiredReproductionCount { get; }
      
      [DispId(24)]      
      int AssociationCount { get; }
      
      [DispId(25)]      
      int UuidInformationCount { get; }
      
      [DispId(26)]      
      int IntellectualPropertyRightsCount { get; }
      
      [DispId(27)]      
      int UuidCount { get; }
      
      [DispId(28)]      
      int BinaryFilterCount { get; }
      
      [DispId(29)]      
      int DigitalSignatureCount { get; }
      
      [DispId(30)]      
      int MediaDataCount { get; }
      
      [DispId(31)]      
      int Mpeg7Count { get; }
      
      [DispId(32)]      
      int FreeCount { get; }
      
      [DispId(33)]      
      int XmlCount { get; }
      
      [DispId(34)]      
      int DataReferenceCount { get; }
      
      [DispId(35)]      
      int HeaderCount { get; }
   }
}
