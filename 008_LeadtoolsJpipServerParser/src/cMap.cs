using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Status codes
	/// </summary>
	internal enum JpipParserStatus : int
	{
		Error		= -1,	//< signifies an error has occurred, the structure is no longer usable!
		MoreData	=  0,	//< additional data is needed to continue.
		Ok			=  1,	//< decoding is done!.
	};

	/// <summary>
	/// Holds a map of the indexed JPEG 2000 image. Each panel in the cache holds a unique map that should be used when communicating
	/// with the JPIP server. The map holds the main header data started byte and size. The the tile part information and number
	/// and the JPEG 2000 precinct information.
	/// </summary>
	[Serializable]
	internal class JpipMap
	{
		/// <summary>
		/// The tile parts inside this map
		/// </summary>
		public List<List<JpipTilePart>> Tiles
		{
			get { return _tiles; }
		}

		/// <summary>
		/// The precincts inside this map
		/// </summary>
		public List<JpipPrecinct> Precincts
		{
			get { return _precincts; }
		}

		/// <summary>
		/// Tile information
		/// </summary>
		public JpipTileInfo[] TileInfo
		{
			get { return _tileInfo; }
		}

		/// <summary>
		/// The byte offset and size of the header of this map
		/// </summary>
		[XmlElement(ElementName = "Header")]
		public JpipOffsetSize HeaderOffsetSize
		{
			get	{ return _headerOffsetSize; }
			set { _headerOffsetSize = value; }
		}

		/// <summary>
		/// The size marker
		/// </summary>
		public JpipSizMarker SizMarker
		{
			get { return _sizMarker; }
			set
			{
				// A null marker is refused because FromUnmanaged writes into it without a check.
				if (value == null)
					throw new ArgumentNullException("SizMarker");

				_sizMarker = value;
			}
		}

		/// <summary>
		/// Find all precincts matching the given position among the current precincts
		/// </summary>
		/// <param name="tile">Tile number</param>
		/// <param name="component">Component number</param>
		/// <param name="resolution">Resolution number</param>
		/// <param name="layer">Layer number</param>
		/// <returns>The precincts found, an empty list if none match</returns>
		public List<JpipPrecinct> FindPrecincts(int tile, int component, int resolution, int layer)
		{
			List<JpipPrecinct> Pts = null;
			Pts = new List<JpipPrecinct>();
			// Precincts stay null until FromUnmanaged runs, so an unloaded map yields an empty
			// list.
			if (_precincts != null)
			{
				//The Precinct we will compare to
				foreach (JpipPrecinct p in _precincts)
				{
					if (p.Tile == tile && p.Component == component && p.Resolution == resolution && p.Layer == layer)
					{
						Pts.Add(p);
					}
				}
			}
			return Pts;
		}

		/// <summary>
		/// Cache private header offset and size
		/// </summary>
		private JpipOffsetSize _headerOffsetSize;

		/// <summary>
		/// Cache private tile parts list
		/// </summary>
		private List<List<JpipTilePart>> _tiles;

		/// <summary>
		/// Cache private precinct list
		/// </summary>
		private List<JpipPrecinct> _precincts;

		/// <summary>
		/// Cache private _sizMarker
		/// </summary>
		private JpipSizMarker _sizMarker;

		/// <summary>
		/// Cache private tile information
		/// </summary>
		private JpipTileInfo[]	_tileInfo;

		/// <summary>
		/// Initializes the structure with an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(cMap* unmanaged)
		{
			_headerOffsetSize.FromUnmanaged(Module1.MapHeader(unmanaged));
			// Writes into the existing marker, so SizMarker must not be null here; the constructor
			// and setter ensure this.
			_sizMarker.FromUnmanaged(Module1.MapSiz(unmanaged));
			int nTileCount = (int)Module1.MapTileCount(unmanaged);
			_tileInfo = new JpipTileInfo[nTileCount];
			// Tile parts are rebuilt on every call; the index in _tiles matches the index in
			// _tileInfo.
			_tiles.Clear();

			for (int i = 0; i < nTileCount; i++)
			{
				_tileInfo[i].FromUnmanaged(Module1.MapTileInfo(unmanaged, i));

				List<JpipTilePart> lstTileParts = new List<JpipTilePart>();

				cTilePartList* pTileParts = Module1.MapTileParts(unmanaged, i);
				cTilePart* ptp = (cTilePart*)Module1.FirstTilePart((cTilePartListHead*)pTileParts);
				// Walks the native linked list until the next element is null; an empty list
				// leaves an empty entry for that tile.
				while (ptp != null)
				{
					JpipTilePart tp = new JpipTilePart();
					tp.FromUnmanaged(ptp);
					lstTileParts.Add(tp);

					ptp = (cTilePart*)Module1.NextElement((cListElement*)ptp);
				}

				_tiles.Add(lstTileParts);
			}

			//Precinct List
			_precincts = new List<JpipPrecinct>();
			cPrecinct* ppr = Module1.FirstPrecinct((cPrecinctListHead*)Module1.MapPrecincts(unmanaged));
			while (ppr != null)
			{
				JpipPrecinct p = new JpipPrecinct();
				p.FromUnmanaged(ppr);
				_precincts.Add(p);

				ppr = (cPrecinct*)Module1.NextElement((cListElement*)ppr);
			}
		}

		/// <summary>
		/// Initialize the Map
		/// </summary>
		public JpipMap()
		{
			_tiles = new List<List<JpipTilePart>>();
			_sizMarker = new JpipSizMarker();
		}
	}
}
