/*
 * Declares the callback signature for image saving, which reports buffer and line position, page
 * and offset data, the target stream or file name, and the image.
 */
using System;
using System.IO;

using Leadtools;
using Leadtools.Jpeg2000;
using Leadtools.Codecs;
using RasterImageEx = RalteRex.RasterImage;

namespace SelnoFen
{
	/// <summary>
	/// The image is RalteRex.RasterImage through the alias; cancel is the only ref parameter and
	/// the handler's one channel back to the caller.
	/// </summary>
	public delegate void SaveImageDelegate(
		int                            length, 
		int                            lines, 
		int                            row, 
		ref bool                      cancel, 
		int                            pageCount, 
		int                            page, 
		int                            offset,
		bool                          offsetValid,
		Stream                             stream,
		String                            fileName,
		RasterImageEx                  image);
}
