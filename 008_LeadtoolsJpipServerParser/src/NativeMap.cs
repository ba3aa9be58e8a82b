using System;
using System.Runtime.InteropServices;

namespace Leadtools.Jpip.Server.Parser
{
	// The native half of this mixed-mode assembly: the index map of a JPEG 2000 codestream as plain structs, with the layouts the
	// FromUnmanaged readers expect, and Module1's accessors over them. The native codestream indexer that fills a map (cParser,
	// cAsyncParser and its worker thread) is not in the tree: its functions are extern declarations and fail at run time.

	[StructLayout(LayoutKind.Sequential)]
	internal struct sOffsetSize
	{
		public long Offset;
		public long Size;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct sSOT
	{
		public int TileNum;
		public int TilePartSize;
		public int TilePartIndex;
		public int TilePartCount;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct sSIZ
	{
		public int Profile, SizeX, SizeY, OriginX, OriginY, TilesX, TilesY, TileOriginX, TileOriginY, ComponentCount;
		/// <summary>IsSigned, Precision, SamplingX, SamplingY for each of at most 10 components.</summary>
		public fixed int Components[4 * 10];
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct sTileComponentInfo
	{
		/// <summary>Y, X, height, width, subsampling Y and X, resolution count; 32 precinct sizes (Y, X); 32 resolution
		/// rectangles (Y, X, height, width).</summary>
		public fixed int Values[7 + 2 * 32 + 4 * 32];
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct sTileInfo
	{
		public int ComponentCount;
		public fixed byte Components[10 * 796];
		public int LayerCount, PrecinctCount, UseSOP, UseEPH;
	}

	/// <summary>An element of a singly linked list; tile parts and precincts begin with one.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct cListElement
	{
		public cListElement* Next;
	}

	/// <summary>The list of a tile's parts.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct cTilePartListHead
	{
		public cListElement* First;
	}

	/// <summary>The list of the map's precincts.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct cPrecinctListHead
	{
		public cListElement* First;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct cTilePartList
	{
		public cTilePartListHead List;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct cTilePart
	{
		public cListElement Element;
		public sOffsetSize OffsetSize;
		public sSOT Sot;
		public long DataOffset;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct cPrecinct
	{
		public cListElement Element;
		public sOffsetSize OffsetSize;
		/// <summary>Tile, component, resolution, layer, sequence number.</summary>
		public int Tile, Component, Resolution, Layer, SequenceNum;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct cMap
	{
		public sOffsetSize Header;
		public sSIZ Siz;
		public int TileCount;
		public sTileInfo* TileInfos;
		public cTilePartList* TileParts;
		public cPrecinctListHead Precincts;
	}

	/// <summary>The native parser objects; their contents belong to the missing indexer.</summary>
	internal struct cParser { }
	internal struct cAsyncParser { }
	internal struct cWorkerThread { }

	internal static unsafe class Module1
	{
		private const string Indexer = "Leadtools.Jpip.Server.Parser.Native";

		internal static sOffsetSize* MapHeader(cMap* map) { return &map->Header; }
		internal static sSIZ* MapSiz(cMap* map) { return &map->Siz; }
		internal static int MapTileCount(cMap* map) { return map->TileCount; }
		internal static sTileInfo* MapTileInfo(cMap* map, int tile) { return map->TileInfos + tile; }
		internal static cTilePartList* MapTileParts(cMap* map, int tile) { return map->TileParts + tile; }
		internal static cPrecinctListHead* MapPrecincts(cMap* map) { return &map->Precincts; }
		internal static cListElement* FirstTilePart(cTilePartListHead* list) { return list->First; }
		internal static cPrecinct* FirstPrecinct(cPrecinctListHead* list) { return (cPrecinct*)list->First; }
		internal static cListElement* NextElement(cListElement* element) { return element->Next; }
		internal static sOffsetSize* TilePartOffsetSize(cTilePart* part) { return &part->OffsetSize; }
		internal static sSOT* TilePartSot(cTilePart* part) { return &part->Sot; }
		internal static long TilePartDataOffset(cTilePart* part) { return part->DataOffset; }
		internal static sOffsetSize* PrecinctOffsetSize(cPrecinct* precinct) { return &precinct->OffsetSize; }
		internal static int* PrecinctPosition(cPrecinct* precinct) { return &precinct->Tile; }

		[DllImport(Indexer, EntryPoint = "abb")] internal static extern void DeleteParser(cParser* parser, uint flags);
		[DllImport(Indexer, EntryPoint = "abc")] internal static extern void DeleteMap(cMap* map, uint flags);
		[DllImport(Indexer)] internal static extern void acb(cAsyncParser* parser);
		[DllImport(Indexer)] internal static extern void acd(cAsyncParser* parser);
		[DllImport(Indexer, EntryPoint = "ace")] internal static extern cMap* AsyncParserMap(cAsyncParser* parser);
		[DllImport(Indexer, EntryPoint = "acx")] internal static extern int WorkerThreadWait(cWorkerThread* worker, uint timeout);
	}
}
