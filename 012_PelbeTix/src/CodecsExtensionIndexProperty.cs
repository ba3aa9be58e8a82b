using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Wrapper around LEADTOOLS CodecsExtension[int] array.
  /// </summary>
  [ComVisible(false)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("RalteRex.CodecsExtensionIndxProp")]
  [Guid("01651224-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsExtensionIndexProperty : ICodecsExtensionIndexProperty
  {
    /// <summary>
    /// The wrapper shares the caller's array, so writes land in that array and its length stays
    /// fixed.
    /// </summary>
    private Leadtools.Codecs.CodecsExtension[] _codecsExtension;

    public CodecsExtensionIndexProperty(Leadtools.Codecs.CodecsExtension[] codecsExtension)
    {
      _codecsExtension = codecsExtension;
    }

    /// <summary>
    /// Returns a CodecsExtension at the specified index.
    /// </summary>
    /// <param name="Index">the index</param>
    public CodecsExtension this[int Index]
    {
      get
      {
        try
        {
          // Any failure, including an index out of range, reaches the client as ArgumentException.
          return new CodecsExtension(_codecsExtension[Index]);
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
          // A null value fails when TheObject is read, and that is reported as ArgumentException.
          _codecsExtension[Index] = (Leadtools.Codecs.CodecsExtension) value.TheObject;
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
    /// <param name="source">The CodecsExtension array to copy from</param>
    /// <param name="sourceIndex">The index at which to start the copy in the source array</param>
    /// <param name="destinationIndex">The index in the destination array at which to start the copy.</param>
    /// <param name="length">The number of elements to copy.</param>
    void ICodecsExtensionIndexProperty.CopyFrom(ref CodecsExtension[] source, int sourceIndex, int destinationIndex, int length)
    {
      try
      {
        int i = destinationIndex;
        // length is a count of source elements, starting at sourceIndex.
        for (int j = sourceIndex; j < sourceIndex + length; j++)
        {
          // Null entries are skipped and i advances only on a copy, so the copied items sit next
          // to each other in the target.
          if (source[j] != null)
          {
            _codecsExtension[i] = (Leadtools.Codecs.CodecsExtension) source[j].TheObject;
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
    /// <param name="destination">The array to coy elements to. This must be a ICodecsExtension[] array</param>
    /// <param name="sourceIndex">The index at which to start the copy in the current array/param>
    /// <param name="destinationIndex">The index in the destination array at which to start the copy.</param>
    /// <param name="length">The number of elements to copy.</param>
    void ICodecsExtensionIndexProperty.CopyTo(ref ICodecsExtension[] destination, int sourceIndex, int destinationIndex, int length)
    {
      try
      {
        int i = destinationIndex;
        // Destination must have room from destinationIndex for length items, or the copy stops
        // partway with an ArgumentException.
        for (int j = sourceIndex; j < sourceIndex + length; j++)
        {
          destination[i] = new CodecsExtension(_codecsExtension[j]);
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
