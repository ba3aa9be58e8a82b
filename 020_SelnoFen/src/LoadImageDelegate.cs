/*
 * Declares the callback signature for image loading, which carries buffer, line and row positions,
 * flags, image info, tile and offset data, the source stream or file name, page numbers and the
 * image.
 */
using System;
using System.IO;
using System.Drawing;

using Leadtools;
using Leadtools.Jpeg2000;
using Leadtools.Codecs;
using RalteRex;
using PelbeTix;
using RasterImageEx = RalteRex.RasterImage;
using CodecsImageInfoEx = PelbeTix.CodecsImageInfo;

namespace SelnoFen
{
	/// <summary>
	/// RasterImageEx and CodecsImageInfoEx are aliases for the RalteRex and PelbeTix types, not the
	/// Leadtools ones; cancel is the only ref parameter, so it is the handler's sole way to pass a
	/// value back.
	/// </summary>
	public delegate void LoadImageDelegate(
		int                      length,
		int                      lines, 
		int 		            row, 
		PelbeTix.CodecsLoadImageFlags     flags, 
		CodecsImageInfoEx      info,
		ref bool                cancel,
		RalteRex.Rectangle	tile,
		bool		            tileValid,
		int                      offsetCount,
		int		                offset,
		bool		            offsetValid,
		Stream                       stream,
		String                      fileName,
		int                      pageCount, 
		int                      imagePage, 
		int		                page,
		RasterImageEx            image);
}
