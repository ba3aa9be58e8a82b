/*
 * Adapts a Leadtools TwainJpegCompression for ITwainJpegCompression, passing simple values
 * straight through and holding table data in local caches. Each GetX method copies one table from
 * the library into its field, the matching index and count properties read that field, and SetX
 * sends the field back to the library. The working order is therefore Get, then edit through the
 * index property, then Set; until Get runs, the counts are 0. The public constructor leaves the
 * wrapped object null, so TheObject must be set before any member is used.
 */
using System;
using RalteRex;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[Guid("016512A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXTwain.TwainJpegcmprsion")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainJpegCompression : RalteRex.ObjectSafety, ITwainJpegCompression
    {
        Leadtools.Twain.TwainJpegCompression _theObject;
        /// <summary>
        /// These caches are filled by the Get methods. Each stays null until its Get method runs,
        /// and each is what the matching Set method sends back.
        /// </summary>
        int[] _quantizationMap;
        int[] _huffmanMap;
		Leadtools.Twain.TwainMemoryData[] _quantizationTable;
		Leadtools.Twain.TwainMemoryData[] _huffmanDC;
		Leadtools.Twain.TwainMemoryData[] _huffmanAC;

		public TwainJpegCompression()
		{
		} //TwainJpegCompression

		internal TwainJpegCompression(object TheObject)
		{
			_theObject=(Leadtools.Twain.TwainJpegCompression)TheObject;
		}

		//
		//	InteropInterface
		//
		public virtual object TheObject
		{
			get
			{
                return _theObject;
			} //get
            internal set
            {
                _theObject = (Leadtools.Twain.TwainJpegCompression)value;
            }//set

		} //TheObject

		int ITwainJpegCompression.RestartFrequency
		{
			get
			{
				return _theObject.RestartFrequency;
			} //get

			set
			{
				_theObject.RestartFrequency = value;
			} //set
		} //RestartFrequency

		int ITwainJpegCompression.ColorComponentCount
		{
			get
			{
				return _theObject.ColorComponentCount;
			} //get

			set
			{
				_theObject.ColorComponentCount = value;
			} //set
		} //ColorComponentCount

		int ITwainJpegCompression.SubSampling
		{
			get
			{
				return _theObject.SubSampling;
			} //get

			set
			{
				_theObject.SubSampling = value;
			} //set
		} //SubSampling

		TwainColorScheme ITwainJpegCompression.ColorScheme
		{
			get
			{
				return (VALNODEXTwainInterop.TwainColorScheme)_theObject.ColorScheme;
			} //get

			set
			{
				_theObject.ColorScheme = (Leadtools.Twain.TwainColorScheme)value;
			} //set
		} //ColorScheme

		TwainJpegCompression ITwainJpegCompression.Empty
		{
			get
			{
				// Returns a fresh wrapper around the library's Empty value and does not change
				// this instance.
				return new TwainJpegCompression(Leadtools.Twain.TwainJpegCompression.Empty);
			} //get
		} //Empty
		//
		//	Methods
		//
		void ITwainJpegCompression.GetQuantizationMap()
		{
			_quantizationMap = _theObject.GetQuantizationMap();
		} //GetQuantizationMap

		void ITwainJpegCompression.SetQuantizationMap()
		{
			// Sends whatever the cache holds, which is null if GetQuantizationMap has not been
			// called.
			_theObject.SetQuantizationMap(_quantizationMap);
		} //SetQuantizationMap

		void ITwainJpegCompression.GetQuantizationTable()
		{
			_quantizationTable = _theObject.GetQuantizationTable();
		} //GetQuantizationTable

		void ITwainJpegCompression.SetQuantizationTable()
		{
			_theObject.SetQuantizationTable(_quantizationTable);
		} //SetQuantizationTable

		void ITwainJpegCompression.GetHuffmanMap()
		{
			_huffmanMap = _theObject.GetHuffmanMap();
		} //GetHuffmanMap

		void ITwainJpegCompression.SetHuffmanMap()
		{
			_theObject.SetHuffmanMap(_huffmanMap);
		} //SetHuffmanMap

		void ITwainJpegCompression.GetHuffmanDC()
		{
			_huffmanDC = _theObject.GetHuffmanDC();
		} //GetHuffmanDC

		void ITwainJpegCompression.SetHuffmanDC()
		{
			_theObject.SetHuffmanDC(_huffmanDC);
		} //SetHuffmanDC

		void ITwainJpegCompression.GetHuffmanAC()
		{
			_huffmanAC = _theObject.GetHuffmanAC();
		} //GetHuffmanAC

		void ITwainJpegCompression.SetHuffmanAC()
		{
			_theObject.SetHuffmanAC(_huffmanAC);
		} //SetHuffmanAC

		IInt32IndexProperty ITwainJpegCompression.QuantizationMap
		{
			get
			{
				// Null until GetQuantizationMap has filled the cache.
				if (_quantizationMap == null)
					return null;

				return new Int32IndexProperty(_quantizationMap);
			} //get
		} //QuantizationMap

		int ITwainJpegCompression.QuantizationMapCount
		{
			get
			{
				if (_quantizationMap != null)
					return _quantizationMap.Length;
				else
					return 0;
			} //get
		} //QuantizationMapCount

		IInt32IndexProperty ITwainJpegCompression.HuffmanMap
		{
			get
			{
				if (_huffmanMap == null)
					return null;

				return new Int32IndexProperty(_huffmanMap);
			} //get
		} //HuffmanMap

		int ITwainJpegCompression.HuffmanMapCount
		{
			get
			{
				if (_huffmanMap!=null)
					return _huffmanMap.Length;
				else
					return 0;
			} //get
		} //HuffmanMapCount

		ITwainMemoryDataIndexPropertyInterface ITwainJpegCompression.QuantizationTable
		{
			get
			{
				// Before GetQuantizationTable runs, the view wraps a null array and each of its
				// index reads fails with an ArgumentException. The view holds the same array as
				// the cache, so writes through its indexer change the cache and are sent by the
				// next SetQuantizationTable.
				return new TwainMemoryDataIndexProperty(_quantizationTable);
			} //get
		} //QuantizationTable

		int ITwainJpegCompression.QuantizationTableCount
		{
			get
			{
				if (_quantizationTable!=null)
					return _quantizationTable.Length;
				else
					return 0;
			} //get
		} //QuantizationTableCount

		ITwainMemoryDataIndexPropertyInterface ITwainJpegCompression.HuffmanDC
		{
			get
			{
				// The view shares the _huffmanDC array, so edits made through it take effect in
				// the library only after SetHuffmanDC.
				return new TwainMemoryDataIndexProperty(_huffmanDC);
			} //get
		} //HuffmanDC

		int ITwainJpegCompression.HuffmanDCCount
		{
			get
			{
				if (_huffmanDC!=null)
					return _huffmanDC.Length;
				else
					return 0;
			} //get
		} //HuffmanDCCount

		ITwainMemoryDataIndexPropertyInterface ITwainJpegCompression.HuffmanAC
		{
			get
			{
				// As with HuffmanDC, edits through this view reach the library only when
				// SetHuffmanAC is called.
				return new TwainMemoryDataIndexProperty(_huffmanAC);
			} //get
		} //HuffmanAC

		int ITwainJpegCompression.HuffmanACCount
		{
			get
			{
				if (_huffmanAC!=null)
					return _huffmanAC.Length;
				else
					return 0;
			} //get
		} //HuffmanACCount

	} //class

} //namespace
