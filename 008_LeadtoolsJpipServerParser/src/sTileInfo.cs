using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Structure that contains tile component information
	/// </summary>
	[Serializable]
	internal struct JpipTileComponentInfo
	{
		/// <summary>
		/// Number of resolutions
		/// </summary>
		[XmlAttribute]
		public int ResolutionCount
		{
			get { return _resolutionCount; }
			set { _resolutionCount = value; }
		}

		/// <summary>
		/// SubSampling
		/// </summary>
		[XmlAttribute]
		public Point SubSampling
		{
			get { return _subSampling; }
			set { _subSampling = value; }
		}

		/// <summary>
		/// Location and size of the tile component in pixels
		/// </summary>
		[XmlAttribute]
		public Rectangle Dimension
		{
			get { return _dimension; }
			set { _dimension = value; }
		}

		/// <summary>
		/// Precinct Size
		/// </summary>
		public Point GetPrecinctSize(int index)
		{
			// Valid indexes follow the clamped resolution count, not the 32 entries held in the
			// unmanaged structure.
			if (index < 0 || index >= _resolutionCount)
			{
				throw new ArgumentOutOfRangeException("index", index, string.Format("Must be a value between 0 and {0}", _resolutionCount - 1));
			}

			return _precinctSize[index];
		}

		/// <summary>
		/// Resolution Rectangle
		/// </summary>
		public Rectangle GetResolutionRect(int index)
		{
			if (index < 0 || index >= _resolutionCount)
			{
				throw new ArgumentOutOfRangeException("index", index, string.Format("Must be a value between 0 and {0}", _resolutionCount - 1));
			}

			return _resolutionRect[index];
		}

		/// <summary>
		/// The MAX Components count
		/// </summary>
		public static readonly int MaxComponentCount = 10;

		/// <summary>
		/// The number of resolution entries held by the unmanaged structure
		/// </summary>
		private const int MaxResolutionCount = 32;

		/// <summary>
		/// Internal private Dimension
		/// </summary>
		private Rectangle _dimension;

		/// <summary>
		/// Internal SubSampling
		/// </summary>
		private Point _subSampling;

		/// <summary>
		/// Internal private ResolutionCount
		/// </summary>
		private int _resolutionCount;

		/// <summary>
		/// Private precinct size
		/// </summary>
		private Point[]	_precinctSize;

		/// <summary>
		/// Private resolution rect
		/// </summary>
		private Rectangle[]	_resolutionRect;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(sTileComponentInfo* unmanaged)
		{
			// Values are paired with Y before X and height before width, so each pair reads the
			// second value into X or Width.
			_dimension.X		 = *((Int32*)unmanaged + 1);
			_dimension.Y		 = *((Int32*)unmanaged + 0);
			_dimension.Width	 = *((Int32*)unmanaged + 3);
			_dimension.Height	 = *((Int32*)unmanaged + 2);
			_subSampling.X		 = *((Int32*)unmanaged + 5);
			_subSampling.Y		 = *((Int32*)unmanaged + 4);
			_resolutionCount	 = *((Int32*)unmanaged + 6);
			// The count is clamped to 0..32 so the loop below never reads past the fixed
			// resolution tables.
			if (_resolutionCount < 0)
				_resolutionCount = 0;
			else if (_resolutionCount > MaxResolutionCount)
				_resolutionCount = MaxResolutionCount;
			_precinctSize		= new Point[_resolutionCount];
			_resolutionRect	 = new Rectangle[_resolutionCount];
			for (int i = 0; i < _resolutionCount; i++)
			{
				// Precinct sizes start at the eighth value, two per resolution, with Y stored
				// before X.
				_precinctSize[i].X = *((Int32*) unmanaged + 7 + 2 * i + 1);
				_precinctSize[i].Y = *((Int32*) unmanaged + 7 + 2 * i);
				// Resolution rectangles follow the full 32-entry precinct table: (7 * 4 + 32 * 8)
				// / 4 = 71 values in, four per resolution.
				_resolutionRect[i].X = *((Int32*) unmanaged + (7 * sizeof(Int32) + MaxResolutionCount * sizeof(Point)) / sizeof(Int32) + 4 * i + 1);
				_resolutionRect[i].Y = *((Int32*) unmanaged + (7 * sizeof(Int32) + MaxResolutionCount * sizeof(Point)) / sizeof(Int32) + 4 * i);
				_resolutionRect[i].Width = *((Int32*) unmanaged + (7 * sizeof(Int32) + MaxResolutionCount * sizeof(Point)) / sizeof(Int32) + 4 * i + 3);
				_resolutionRect[i].Height = *((Int32*) unmanaged + (7 * sizeof(Int32) + MaxResolutionCount * sizeof(Point)) / sizeof(Int32) + 4 * i + 2);
			}
		}

	}

	/// <summary>
	/// Structure to hold tile information
	/// </summary>
	[Serializable]
	internal struct JpipTileInfo
	{
		/// <summary>
		/// Number of components
		/// </summary>
		[XmlAttribute]
		public int ComponentCount
		{
			get { return _componentCount; }
			set { _componentCount = value; }
		}

		/// <summary>
		/// Number of layers
		/// </summary>
		[XmlAttribute]
		public int LayerCount
		{
			get { return _layerCount; }
			set { _layerCount = value; }
		}

		/// <summary>
		/// Number of precincts
		/// </summary>
		[XmlAttribute]
		public int PrecinctCount
		{
			get { return _precinctCount; }
			set { _precinctCount = value; }
		}

		/// <summary>
		/// Indicates whether to use SOP markers
		/// </summary>
		[XmlAttribute]
		public int UseSOP
		{
			get { return _useSOP; }
			set { _useSOP = value; }
		}

		/// <summary>
		/// Indicates whether to use EPH markers
		/// </summary>
		[XmlAttribute]
		public int UseEPH
		{
			get { return _useEPH; }
			set { _useEPH = value; }
		}

		/// <summary>
		/// Tile component information
		/// </summary>
		public JpipTileComponentInfo GetTileCompInfo(int index)
		{
			// Valid indexes follow the filled entries: the component count, at most MaxComponentCount.
			int filled = Math.Min(_componentCount, MaxComponentCount);
			if (index < 0 || index >= filled)
			{
				throw new ArgumentOutOfRangeException("index", index, string.Format("Must be a value between 0 and {0}", filled - 1));
			}

			return _tileCompInfo[index];
		}

		public static readonly int MaxComponentCount = 10;

		/// <summary>
		/// Private tile component information
		/// </summary>
		private JpipTileComponentInfo[] _tileCompInfo;

		/// <summary>
		/// Private component count
		/// </summary>
		private int _componentCount;

		/// <summary>
		/// Private layer count
		/// </summary>
		private int _layerCount;

		/// <summary>
		/// Private precinct count
		/// </summary>
		private int _precinctCount;

		/// <summary>
		/// Private use of SOP markers
		/// </summary>
		private int _useSOP;

		/// <summary>
		/// Private use of EPH markers
		/// </summary>
		private int _useEPH;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(sTileInfo* unmanaged)
		{
			_componentCount = *((int*) unmanaged + 0);
			// The trailing fields come after the count and a table of MaxComponentCount component
			// records, whatever the actual component count is.
			_layerCount = *((int*) unmanaged + (sizeof(int) + MaxComponentCount * sizeof(sTileComponentInfo)) / sizeof(int) + 0);
			_precinctCount = *((int*)unmanaged + (sizeof(int) + MaxComponentCount * sizeof(sTileComponentInfo)) / sizeof(int) + 1);
			_useSOP = *((int*)unmanaged + (sizeof(int) + MaxComponentCount * sizeof(sTileComponentInfo)) / sizeof(int) + 2);
			_useEPH = *((int*)unmanaged + (sizeof(int) + MaxComponentCount * sizeof(sTileComponentInfo)) / sizeof(int) + 3);
			// The array takes the full component count, but entries above MaxComponentCount stay
			// default; a negative count throws here.
			_tileCompInfo = new JpipTileComponentInfo[_componentCount];
			for (int i = 0; i < (MaxComponentCount < _componentCount ? MaxComponentCount : _componentCount); i++)
			{
				// Component records start one int past the start of the structure and are stepped
				// by the size of the unmanaged record.
				_tileCompInfo[i].FromUnmanaged((sTileComponentInfo*)((byte*) unmanaged + sizeof(int)) + i);
			}
		}
	}
}
