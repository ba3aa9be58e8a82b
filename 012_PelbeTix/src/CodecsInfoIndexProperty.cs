using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Wrapper around LEADTOOLS codecsCodecsCodecInformation[int] array.
  /// </summary>
  [ComVisible(false)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("RalteRex.CodecsInfoIndxProp")]
  [Guid("01651221-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsInfoIndexProperty : ICodecsInformationIndexProperty
  {
    /// <summary>
    /// The array is held by reference, so writes through this wrapper change the caller's array and
    /// its length never changes.
    /// </summary>
    private Leadtools.Codecs.CodecsCodecInformation[] _codecsInfo;

    public CodecsInfoIndexProperty(Leadtools.Codecs.CodecsCodecInformation[] codecsInfo)
    {
      _codecsInfo = codecsInfo;
    }

    /// <summary>
    /// Returns a CodecsCodecInformation at the specified index.
    /// /// </summary>
    /// <param name="Index">the index</param>
    public CodecsCodecInformation this[int Index]
    {
      get
      {
        try
        {
          // A bad index surfaces as ArgumentException carrying only the original message, not
          // IndexOutOfRangeException.
          return new CodecsCodecInformation(_codecsInfo[Index]);
        }
        catch (Exception exc)
        {
          // Every failure is rethrown as ArgumentException, so COM clients see one error type.
          throw new ArgumentException(exc.Message);
        }
      }

      set
      {
        try
        {
          // A null value throws when TheObject is read, and that is also reported as
          // ArgumentException.
          _codecsInfo[Index] = (Leadtools.Codecs.CodecsCodecInformation)value.TheObject;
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
    /// <param name="source">The CodecsCodecInformation array to copy from</param>
    /// <param name="sourceIndex">The index at which to start the copy in the source array</param>
    /// <param name="destinationIndex">The index in the destination array at which to start the copy.</param>
    /// <param name="length">The number of elements to copy.</param>
    void ICodecsInformationIndexProperty.CopyFrom(ref CodecsCodecInformation[] source, int sourceIndex, int destinationIndex, int length)
    {
      try
      {
        int i = destinationIndex;
        // length is a count of source entries; with sourceIndex 2 and length 5, entries 2 to 6
        // are read.
        for (int j = sourceIndex; j < sourceIndex + length; j++)
        {
          // Null entries are skipped and do not advance i, so the remaining entries are packed
          // together in the destination.
          if (source[j] != null)
          {
            _codecsInfo[i] = (Leadtools.Codecs.CodecsCodecInformation)source[j].TheObject;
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
    /// <param name="destination">The array to coy elements to. This must be a ICodecsCodecInformation array</param>
    /// <param name="sourceIndex">The index at which to start the copy in the current array/param>
    /// <param name="destinationIndex">The index in the destination array at which to start the copy.</param>
    /// <param name="length">The number of elements to copy.</param>
    void ICodecsInformationIndexProperty.CopyTo(ref ICodecsCodecInformation[] destination, int sourceIndex, int destinationIndex, int length)
    {
      try
      {
        int i = destinationIndex;
        // Here too length is a count, so destination needs room for length entries starting at
        // destinationIndex.
        for (int j = sourceIndex; j < sourceIndex + length; j++)
        {
          // A null element in the wrapped array is still wrapped; unlike the PSD layer indexer, no
          // null check is made here.
          destination[i] = new CodecsCodecInformation(_codecsInfo[j]);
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
