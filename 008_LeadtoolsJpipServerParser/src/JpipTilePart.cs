using System;
using System.Xml.Serialization;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Structure that contains tile part information
	/// </summary>
	[Serializable]
	internal struct JpipTilePart
	{
		/// <summary>
		/// The location of the tile part in bytes within a file
		/// </summary>
		public JpipOffsetSize OffsetSize
		{
			get	{ return _offsetSize; }
			set { _offsetSize = value; }
		}

		/// <summary>
		/// The JPEG 2000 SOT Marker
		/// </summary>
		public JpipSotMarker SotMarker
		{
			get { return _sot; }
			set { _sot = value; }
		}

		/// <summary>
		/// Start of JPEG 2000 data stream without SOT marker
		/// </summary>
		public long DataOffset
		{
			get	{ return _dataOffset; }
			set { _dataOffset = value; }
		}

		/// <summary>
		/// Internal private OffsetSize
		/// </summary>
		private JpipOffsetSize _offsetSize;

		/// <summary>
		/// Internal private Sot
		/// </summary>
		private JpipSotMarker _sot;

		/// <summary>
		/// Internal private DataOffset
		/// </summary>
		private Int64 _dataOffset;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(cTilePart* unmanaged)
		{
			// Each part is copied by value into this struct; the unmanaged tile part is not kept.
			_offsetSize.FromUnmanaged(Module1.TilePartOffsetSize(unmanaged));
			_sot.FromUnmanaged(Module1.TilePartSot(unmanaged));
			_dataOffset	= Module1.TilePartDataOffset(unmanaged);
		}
	}
}
