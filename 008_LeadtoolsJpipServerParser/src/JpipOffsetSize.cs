using System;
using System.Xml.Serialization;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Structure that contains the offset and size data information in a file
	/// </summary>
	[Serializable]
	internal struct JpipOffsetSize
	{
		/// <summary>
		/// Offset in a file
		/// </summary>
		[XmlAttribute]
		public long Offset
		{
			get	{ return _offset; }
			set { _offset = value; }
		}

		/// <summary>
		/// Size in bytes
		/// </summary>
		[XmlAttribute]
		public long Size
		{
			get { return _size; }
			set { _size = value; }
		}

		/// <summary>
		/// Internal private offset field
		/// </summary>
		private Int64 _offset;

		/// <summary>
		/// Internal private size
		/// </summary>
		private Int64 _size;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(sOffsetSize* unmanaged)
		{
			// The unmanaged structure is read as two consecutive 64-bit values, offset first and
			// size second, so it must keep that order and width.
			_offset = *((Int64*)unmanaged + 0);
			_size	= *((Int64*)unmanaged + 1);
		}
	}
}
