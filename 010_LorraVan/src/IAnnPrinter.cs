/*
 * Declares COM dispatch interfaces for printing an annotated image. PrintImage takes a printer
 * name, a RalteRex.RasterImage, a page number and an AnnContainer. Beside it sit a get-only
 * RasterImagePrinter of type SytaRio.IRasterImagePrinter and a settable Cancel flag. A separate
 * events interface carries one OnPrintImage callback with no parameters.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Annotations;
using Leadtools.WinForms;
using Leadtools.Codecs;

using RalteRex;
using PelbeTix;
using SytaRio;

namespace LorraVan 
{	
	#region IAnnPrinter
	[ComVisible(true)]
	[Guid("01650056-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnPrinter
	{
		[DispId(1)] void PrintImage(System.String printerName, RalteRex.RasterImage image, int page, AnnContainer container);
		[DispId(2)] SytaRio.IRasterImagePrinter RasterImagePrinter {[System.Security.SecuritySafeCritical]get;}
		[DispId(10)] bool Cancel {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
	}
	#endregion
	#region IAnnPrinterEvents
	[ComVisible(true)]
	[Guid("01650344-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnPrinterEvents
	{
		[DispId(1)] void OnPrintImage();
	}
	#endregion
}
