/*
 * Wraps a Leadtools JPEG 2000 UuidUrl for COM callers and passes its Version straight through. Its
 * Location and Flag byte arrays are exposed through ByteIndexProperty wrappers, and a count
 * property for each array reports or resets its length.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using Leadtools.Jpeg2000;

namespace SelnoFen
{
   [ComVisible(true), ProgId("VALNODEXJpeg2000.UuidUrl"),
      Guid("0165136A-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
   public class UuidUrl : IUuidUrl
   {
      private Leadtools.Jpeg2000.UuidUrl _theObject;

      public UuidUrl()
      {
         _theObject = default(Leadtools.Jpeg2000.UuidUrl);
      }

      public UuidUrl(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.UuidUrl)theObject;
      }

      [ComVisible(false)]
      public virtual object TheObject
      {
         get { return _theObject; }
         set { _theObject = (Leadtools.Jpeg2000.UuidUrl)value; }
      }

      /// <summary>
      /// Each read wraps whatever Location array is current, so take this after setting
      /// LocationCount, which swaps in a new array.
      /// </summary>
      IByteIndexProperty IUuidUrl.Location { get { return new ByteIndexProperty(_theObject.Location); } }

      int IUuidUrl.LocationCount
      {
         get
         {
            return _theObject.Location.Length;
         }
         set
         {
            // Replaces the array with a new zero-filled one of the given length and drops the old
            // bytes; a negative length makes the allocation throw OverflowException.
            _theObject.Location = new byte[value];
         }
      }

      IByteIndexProperty IUuidUrl.Flag { get { return new ByteIndexProperty(_theObject.Flag); } }

      int IUuidUrl.FlagCount
      {
         get
         {
            return _theObject.Flag.Length;
         }
         set
         {
            _theObject.Flag = new byte[value];
         }
      }

      Byte IUuidUrl.Version { get { return _theObject.Version; } set { _theObject.Version = value; } }

      UuidUrl IUuidUrl.Empty
      {
         get
         {
            // Builds a fresh wrapper around the default Leadtools value on each access instead of
            // sharing one instance.
            return new UuidUrl(default(Leadtools.Jpeg2000.UuidUrl));
         }
      }
   }
}
