using System;
using System.Xml.Serialization;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Structure that contains SOT marker information
	/// </summary>
	[Serializable]
	internal struct JpipSotMarker
	{
		/// <summary>
		/// Tile number
		/// </summary>
		[XmlAttribute]
		public int TileNumber
		{
			get { return _tileNum; }
			set { _tileNum = value; }
		}

		/// <summary>
		/// Tile part size
		/// </summary>
		[XmlAttribute]
		public int TilePartSize
		{
			get { return (int)_tilePartSize; }
			set { _tilePartSize = (uint)value; }
		}

		/// <summary>
		/// tile part index
		/// </summary>
		[XmlAttribute]
		public int TilePartIndex
		{
			get { return _tilePartIndex; }
			set { _tilePartIndex = value; }
		}

		/// <summary>
		/// Tile part count
		/// </summary>
		[XmlAttribute]
		public int TilePartCount
		{
			get { return _tilePartCount; }
			set { _tilePartCount = value; }
		}

		/// <summary>
		/// Internal private Tile number
		/// </summary>
		private int _tileNum;

		/// <summary>
		/// Internal tile part size
		/// </summary>
		private UInt32 _tilePartSize;

		/// <summary>
		/// Internal tile part index
		/// </summary>
		private int	_tilePartIndex;

		/// <summary>
		/// Internal tile part count
		/// </summary>
		private int	_tilePartCount;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(sSOT* unmanaged)
		{
			// Reads four consecutive 32-bit values in the order tile number, tile part size, tile
			// part index, tile part count.
			_tileNum		= *((Int32*)unmanaged + 0);
			// The size is stored unsigned, so a value above int.MaxValue comes back negative
			// through the TilePartSize property.
			_tilePartSize	= (UInt32)(*((Int32*)unmanaged + 1));
			_tilePartIndex	= *((Int32*)unmanaged + 2);
			_tilePartCount	= *((Int32*)unmanaged + 3);
		}
	}
}
