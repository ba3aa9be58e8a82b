using System;
using System.Xml.Serialization;

namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Structure that contains the component information
	/// </summary>
	[Serializable]
	internal struct JpipComponentInfo
	{
		/// <summary>
		/// Is the component signed or unsigned
		/// </summary>
		[XmlAttribute]
		public int IsSigned
		{
			get	{ return _isSigned; }
			set { _isSigned = value; }
		}

		/// <summary>
		/// Component precision
		/// </summary>
		[XmlAttribute]
		public int Precision
		{
			get { return _precision; }
			set	{ _precision = value; }
		}

		/// <summary>
		/// Component sampling X
		/// </summary>
		[XmlAttribute]
		public int SamplingX
		{
			get { return _samplingX; }
			set	{ _samplingX = value; }
		}

		/// <summary>
		/// Component sampling Y
		/// </summary>
		[XmlAttribute]
		public int SamplingY
		{
			get { return _samplingY; }
			set	{ _samplingY = value; }
		}

		/// <summary>
		/// Internal private IsSigned
		/// </summary>
		private int _isSigned;

		/// <summary>
		/// Internal private Precision
		/// </summary>
		private int _precision;

		/// <summary>
		/// Internal private SamplingX
		/// </summary>
		private int _samplingX;

		/// <summary>
		/// Internal private SamplingY
		/// </summary>
		private int _samplingY;
	}

	/// <summary>
	/// Structure that contains the SIZ marker and image size information in a JPEG 2000 stream
	/// </summary>
	[Serializable]
	internal class JpipSizMarker
	{
		/// <summary>
		/// The maximum number of components (always 10)
		/// </summary>
		public static readonly int MaxComponentCount = 10;

		/// <summary>
		/// The JPEG 2000 profile
		/// </summary>
		[XmlAttribute]
		public int Profile
		{
			get { return _profile; }
			set	{ _profile = value; }
		}

		/// <summary>
		/// Image width
		/// </summary>
		[XmlAttribute]
		public int SizeX
		{
			get { return _sizeX; }
			set	{ _sizeX = value; }
		}

		/// <summary>
		/// Image height
		/// </summary>
		[XmlAttribute]
		public int SizeY
		{
			get { return _sizeY; }
			set	{ _sizeY = value; }
		}

		/// <summary>
		/// Image top left corner
		/// </summary>
		[XmlAttribute]
		public int OriginX
		{
			get { return _originX; }
			set	{ _originX = value; }
		}

		/// <summary>
		/// Image top left corner
		/// </summary>
		[XmlAttribute]
		public int OriginY
		{
			get { return _originY; }
			set	{ _originY = value; }
		}

		/// <summary>
		/// Tile width
		/// </summary>
		[XmlAttribute]
		public int TilesX
		{
			get { return _tilesX; }
			set	{ _tilesX = value; }
		}

		/// <summary>
		/// Tile height
		/// </summary>
		[XmlAttribute]
		public int TilesY
		{
			get { return _tilesY; }
			set	{ _tilesY = value; }
		}
		/// <summary>
		/// Tile Origin X
		/// </summary>
		[XmlAttribute]
		public int TileOriginX
		{
			get { return _tileOriginX; }
			set	{ _tileOriginX = value; }
		}


		/// <summary>
		/// Tile Origin Y
		/// </summary>
		[XmlAttribute]
		public int TileOriginY
		{
			get { return _tileOriginY; }
			set	{ _tileOriginY = value; }
		}

		/// <summary>
		/// Number of image components
		/// </summary>
		[XmlAttribute]
		public int ComponentsCount
		{
			get { return _componentCount; }
			set	{ _componentCount = value; }
		}

		/// <summary>
		/// Component Information
		/// </summary>
		public JpipComponentInfo[] ComponentInfo
		{
			get { return _componentInfo; }
		}

		/// <summary>
		/// The index is checked against MaxComponentCount, not ComponentsCount, so slots beyond the
		/// real component count return default values.
		/// </summary>
		public JpipComponentInfo GetComponentInfo(int index)
		{
			if (index < 0 || index >= MaxComponentCount)
			{
				throw new ArgumentOutOfRangeException("index", index, string.Format("Must be a value between 0 and {0}", MaxComponentCount - 1));
			}

			return _componentInfo[index];
		}

		public void SetComponentInfo(int index, JpipComponentInfo componentInfo)
		{
			if (index < 0 || index >= MaxComponentCount)
			{
				throw new ArgumentOutOfRangeException("index", index, string.Format("Must be a value between 0 and {0}", MaxComponentCount - 1));
			}

			_componentInfo[index] = componentInfo;
		}

		/// <summary>
		/// Internal private Rsiz
		/// </summary>
		private int _profile;

		/// <summary>
		/// Internal private Width
		/// </summary>
		private int _sizeX;

		/// <summary>
		/// Internal private Height
		/// </summary>
		private int _sizeY;

		/// <summary>
		/// Internal private OriginX
		/// </summary>
		private int _originX;

		/// <summary>
		/// Internal private OriginY
		/// </summary>
		private int _originY;

		/// <summary>
		/// Internal private TilesX
		/// </summary>
		private int _tilesX;

		/// <summary>
		/// Internal private TilesY
		/// </summary>
		private int _tilesY;

		/// <summary>
		/// Internal private tileOriginX
		/// </summary>
		private int _tileOriginX;

		/// <summary>
		/// Internal private tileOriginY
		/// </summary>
		private int _tileOriginY;

		/// <summary>
		/// Internal component Count
		/// </summary>
		private int _componentCount;

		/// <summary>
		/// Private component Information
		/// </summary>
		private JpipComponentInfo[] _componentInfo;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(sSIZ* unmanaged)
		{
			// Reads ten 32-bit header fields in a fixed order; the component records start at the
			// eleventh value.
			_profile			= *((Int32*)unmanaged + 0);
			_sizeX	= *((Int32*)unmanaged + 1);
			_sizeY	= *((Int32*)unmanaged + 2);
			_originX			= *((Int32*)unmanaged + 3);
			_originY			= *((Int32*)unmanaged + 4);
			_tilesX	= *((Int32*)unmanaged + 5);
			_tilesY	= *((Int32*)unmanaged + 6);
			_tileOriginX		= *((Int32*)unmanaged + 7);
			_tileOriginY		= *((Int32*)unmanaged + 8);
			_componentCount			= *((Int32*)unmanaged + 9);
			// Copies at most MaxComponentCount components even when ComponentsCount is larger, so
			// ComponentsCount can exceed the filled entries; a negative count copies nothing.
			for (int i = 0; i < (_componentCount < MaxComponentCount ? _componentCount : MaxComponentCount); i++)
			{
				// Each component takes four 32-bit values, so component 2 starts at value 10 + 4 *
				// 2 = 18.
				_componentInfo[i].IsSigned = *((Int32*)unmanaged + 10 + 4 * i);
				_componentInfo[i].Precision = *((Int32*)unmanaged + 10 + 4 * i + 1);
				_componentInfo[i].SamplingX = *((Int32*)unmanaged + 10 + 4 * i + 2);
				_componentInfo[i].SamplingY = *((Int32*)unmanaged + 10 + 4 * i + 3);
			}
		}

		/// <summary>
		/// Constructs a SIZ marker
		/// </summary>
		public JpipSizMarker()
		{
			// The array is always sized to MaxComponentCount, independent of the component count
			// later read.
			_componentInfo = new JpipComponentInfo[MaxComponentCount];
		}
	}

	/// <summary>
	/// Structure to represent a JPEG 2000 precinct
	/// </summary>
	[Serializable]
	internal struct JpipPrecinct
	{
		/// <summary>
		/// Tile number
		/// </summary>
		[XmlAttribute]
		public int Tile
		{
			get { return _tile; }
			set { _tile = value; }
		}

		/// <summary>
		/// Component number
		/// </summary>
		[XmlAttribute]
		public int Component
		{
			get { return _component; }
			set { _component = value; }
		}

		/// <summary>
		/// Resolution level
		/// </summary>
		[XmlAttribute]
		public int Resolution
		{
			get { return _resolution; }
			set { _resolution = value; }
		}

		/// <summary>
		/// Layer number
		/// </summary>
		[XmlAttribute]
		public int Layer
		{
			get { return _layer; }
			set { _layer = value; }
		}

		/// <summary>
		/// Precinct sequence number
		/// </summary>
		[XmlAttribute]
		public int SequenceNum
		{
			get { return _sequenceNum; }
			set { _sequenceNum = value; }
		}

		/// <summary>
		/// Offset size
		/// </summary>
		public JpipOffsetSize OffsetSize
		{
			get {return _offsetSize; }
			set { _offsetSize = value; }
		}

		/// <summary>
		/// Internal private Tile
		/// </summary>
		private int _tile;

		/// <summary>
		/// Internal private Component
		/// </summary>
		private int _component;

		/// <summary>
		/// Internal private Resolution
		/// </summary>
		private int _resolution;

		/// <summary>
		/// Internal private Layer
		/// </summary>
		private int _layer;

		/// <summary>
		/// Internal private SequenceNum
		/// </summary>
		private int _sequenceNum;

		/// <summary>
		/// Internal private OffsetSize
		/// </summary>
		private JpipOffsetSize _offsetSize;

		/// <summary>
		/// Initializes the structure from an unmanaged structure
		/// </summary>
		/// <param name="unmanaged">Unmanaged structure</param>
		internal unsafe void FromUnmanaged(cPrecinct* unmanaged)
		{
			// All five position fields come from the same block returned by PrecinctPosition, read as
			// consecutive 32-bit values.
			_offsetSize.FromUnmanaged(Module1.PrecinctOffsetSize(unmanaged));
			_tile      = *((Int32*)Module1.PrecinctPosition(unmanaged) + 0);
			_component = *((Int32*)Module1.PrecinctPosition(unmanaged) + 1);
			_resolution = *((Int32*)Module1.PrecinctPosition(unmanaged) + 2);
			_layer     = *((Int32*)Module1.PrecinctPosition(unmanaged) + 3);
			_sequenceNum = *((Int32*)Module1.PrecinctPosition(unmanaged) + 4);
		}
	}
}
