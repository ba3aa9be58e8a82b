using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  //-- CodecsPsdLayerInfo IndexProperty ---
  [ComVisible(false)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("RalteRex.CodecsPsdLayerInfoIndxProp")]
  [Guid("01651222-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsPsdLayerInfoIndexProperty : ICodecsPsdLayerInfoIndexProperty
  {
    /// <summary>
    /// The array is held by reference, so assignments through the indexer and CopyFrom show up in
    /// the caller's array.
    /// </summary>
    private Leadtools.Codecs.CodecsPsdLayerInfo[] _codecsPsdLayerInfo;

    public CodecsPsdLayerInfoIndexProperty(Leadtools.Codecs.CodecsPsdLayerInfo[] codecsPsdLayerInfo)
    {
      _codecsPsdLayerInfo = codecsPsdLayerInfo;
    }

    /// <summary>
    /// Indexer to get or set a CodecsPsdLayerInfo at a specified index
    /// </summary>
    /// <param name="Index">Index into the array</param>
    public CodecsPsdLayerInfo this[int Index]
    {
      get
      {
        try
        {
          // A null slot comes back as null instead of an empty wrapper, so script clients can test
          // for a missing layer.
          if (_codecsPsdLayerInfo[Index] == null)
            return null;
          return new CodecsPsdLayerInfo(_codecsPsdLayerInfo[Index]);
        }
        catch (Exception exc)
        {
          throw new ArgumentException(exc.Message);
        }
      }

      set
      {
        try
        {
          // Assigning null clears the slot; any other value must be a wrapper whose TheObject is
          // the native layer info, or the cast fails.
          _codecsPsdLayerInfo[Index] = (value == null) ? null : (Leadtools.Codecs.CodecsPsdLayerInfo)value.TheObject;
        }
        catch (Exception exc)
        {
          throw new ArgumentException(exc.Message);
        }
      }
    }

    /// <summary>
    /// Copies elements from the specified array to the current array
    /// </summary>
    /// <param name="source">The CodecsPsdLayerInfo array to copy from</param>
    /// <param name="sourceIndex">The index at which to start the copy in the source array</param>
    /// <param name="destinationIndex">The index in the destination array at which to start the copy.</param>
    /// <param name="length">The number of elements to copy.</param>
    void ICodecsPsdLayerInfoIndexProperty.CopyFrom(ref CodecsPsdLayerInfo[] source, int sourceIndex, int destinationIndex, int length)
    {
      try
      {
        int i = destinationIndex;
        // Length is a count of source entries; sourceIndex 1 and length 4 copy entries 1, 2, 3
        // and 4.
        for (int j = sourceIndex; j < sourceIndex + length; j++)
        {
          // Null source entries are skipped without advancing i, so later layers shift down to
          // fill the gap.
          if (source[j] != null)
          {
            _codecsPsdLayerInfo[i] = (Leadtools.Codecs.CodecsPsdLayerInfo)source[j].TheObject;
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
    /// Copies elements from the current array to the specified array.
    /// </summary>
    /// <param name="destination">The array to coy elements to. This must be a ICodecsPsdLayerInfo array</param>
    /// <param name="sourceIndex">The index at which to start the copy in the current array/param>
    /// <param name="destinationIndex">The index in the destination array at which to start the copy.</param>
    /// <param name="length">The number of elements to copy.</param>
    void ICodecsPsdLayerInfoIndexProperty.CopyTo(ref ICodecsPsdLayerInfo[] destination, int sourceIndex, int destinationIndex, int length)
    {
      try
      {
        int i = destinationIndex;
        for (int j = sourceIndex; j < sourceIndex + length; j++)
        {
          // Unlike the indexer, this wraps null elements without checking, so destination receives
          // a wrapper around null.
          destination[i] = new CodecsPsdLayerInfo(_codecsPsdLayerInfo[j]);
          i++;
        }
      }
      catch (Exception exc)
      {
        throw new ArgumentException(exc.Message);
      }
    }

  }
}
