/*
 * Builds a codestream index by hand in unmanaged structs, with linked lists for tile parts and
 * precincts, and checks what JpipMap.FromUnmanaged reads from it and what FindPrecincts returns.
 * Each test calls MakeMap afresh, so the tests share no state.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.Jpip.Server.Parser;
using Xunit;

public unsafe class JpipMapTests
{
	// A small codestream index as the native indexer leaves it: one tile of 12 components with two tile parts, and four precincts.
	static cMap* MakeMap()
	{
		// AllocHGlobal leaves memory uninitialised, so each struct is zeroed with new before its
		// fields are set.
		var map = (cMap*)Marshal.AllocHGlobal(sizeof(cMap));
		*map = new cMap();
		map->Header = new sOffsetSize { Offset = 0, Size = 150 };
		map->Siz.SizeX = 640; map->Siz.SizeY = 480; map->Siz.ComponentCount = 3;
		map->TileCount = 1;
		map->TileInfos = (sTileInfo*)Marshal.AllocHGlobal(sizeof(sTileInfo));
		*map->TileInfos = new sTileInfo { ComponentCount = 12, LayerCount = 2, PrecinctCount = 4 };
		// The test expects slots 3 and 2 back as Dimension.Size (640, 480), and slots 8 and 7 as
		// precinct size (128, 64).
		var comp0 = (int*)map->TileInfos->Components;
		comp0[2] = 480; comp0[3] = 640; comp0[6] = 1; comp0[7] = 64; comp0[8] = 128;
		var parts = new cTilePart*[2];
		for (int i = 0; i < 2; i++)
		{
			parts[i] = (cTilePart*)Marshal.AllocHGlobal(sizeof(cTilePart));
			*parts[i] = new cTilePart { OffsetSize = new sOffsetSize { Offset = 150 + 1000 * i, Size = 1000 }, Sot = new sSOT { TilePartIndex = i, TilePartCount = 2 }, DataOffset = 162 + 1000 * i };
		}
		// parts[1] keeps the null Next of its zeroed struct, which ends the list at two parts.
		parts[0]->Element.Next = &parts[1]->Element;
		map->TileParts = (cTilePartList*)Marshal.AllocHGlobal(sizeof(cTilePartList));
		map->TileParts->List.First = &parts[0]->Element;
		cListElement* next = null;
		int[,] positions = { { 0, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 0, 1 }, { 0, 0, 0, 0 } };
		// Each precinct is prepended, so building from 3 down leaves the list in sequence order 0
		// to 3.
		for (int i = 3; i >= 0; i--)
		{
			var p = (cPrecinct*)Marshal.AllocHGlobal(sizeof(cPrecinct));
			*p = new cPrecinct { Tile = positions[i, 0], Component = positions[i, 1], Resolution = positions[i, 2], Layer = positions[i, 3], SequenceNum = i, OffsetSize = new sOffsetSize { Offset = 200 + 10 * i, Size = 10 } };
			p->Element.Next = next;
			next = &p->Element;
		}
		map->Precincts.First = next;
		return map;
	}

	[Fact]
	public void MapIsReadFromTheIndexAndFindPrecinctsMatchesThePosition()
	{
		var map = new JpipMap();
		map.FromUnmanaged(MakeMap());
		Assert.Equal(150, map.HeaderOffsetSize.Size);
		Assert.Equal(640, map.SizMarker.SizeX);
		Assert.Equal(2, map.Tiles[0].Count);
		Assert.Equal(1150, map.Tiles[0][1].OffsetSize.Offset);
		Assert.Equal(2, map.TileInfo[0].LayerCount);
		Assert.Equal(new System.Drawing.Size(640, 480), map.TileInfo[0].GetTileCompInfo(0).Dimension.Size);
		Assert.Equal(new System.Drawing.Point(128, 64), map.TileInfo[0].GetTileCompInfo(0).GetPrecinctSize(0));

		// Precincts 0 and 3 sit at (0, 0, 0, 0); 1 differs in component and 2 in layer.
		var found = map.FindPrecincts(0, 0, 0, 0);
		Assert.Equal(new[] { 0, 3 }, found.ConvertAll(p => p.SequenceNum).ToArray());
		Assert.Equal(2, map.FindPrecincts(0, 0, 0, 1)[0].SequenceNum);
		Assert.Empty(map.FindPrecincts(1, 0, 0, 0));
	}

	[Fact]
	public void ComponentsPastTheTenFilledOnesAreRefused()
	{
		var map = new JpipMap();
		map.FromUnmanaged(MakeMap());
		Assert.Equal(12, map.TileInfo[0].ComponentCount);
		// Index 9 passes and 10 throws, although ComponentCount reports 12.
		map.TileInfo[0].GetTileCompInfo(9);
		Assert.Throws<ArgumentOutOfRangeException>(() => map.TileInfo[0].GetTileCompInfo(10));
	}
}
