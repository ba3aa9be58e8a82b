/*
 * Declares the COM dispatch interface for a ruler annotation. It covers measurement unit and
 * abbreviation, tick-mark and gauge lengths with their show flags, length display, precision and
 * DPI, plus a read-only transform mode, bounding rectangle and object id. These settings use the
 * same DispIds, 2 to 12, as the matching protractor members. Line-object members come through
 * AnnLineObject.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using Leadtools;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{	
	// The compiler ignores the region directive, so this attribute still applies to
	// IAnnRulerObject together with the two attributes below it. Moving the region line does not
	// change the interface.
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	#region IAnnRulerObject
	[ComVisible(true)]
	[Guid("01650051-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IAnnRulerObject
	{
		[DispId(2 )] bool RulerImplemented { [System.Security.SecuritySafeCritical]get;}
		[DispId(3 )] AnnUnit MeasurementUnit { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(4 )] string UnitAbbreviation { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(5 )] AnnLength TickMarksLength { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(6 )] bool ShowTickMarks { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(7 )] AnnLength GaugeLength { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(8 )] bool ShowGauge { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(9 )] bool ShowLength { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(10)] int Precision { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(11)] float DpiX { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(12)] float DpiY { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(13)] AnnTransformObjectMode TransformObjectMode { [System.Security.SecuritySafeCritical]get;}
		[DispId(14)] AnnRectangle BoundingRectangle { [System.Security.SecuritySafeCritical]get;}
		[DispId(15)] int Win32ObjectId { [System.Security.SecuritySafeCritical]get;}		
		[DispId(17)] AnnRulerObject Clone();
		/// <summary>
		/// GetRulerLength takes the start point, end point, measurement unit and converter as
		/// arguments and returns an AnnLength. DispIds 16 and 18 are unassigned in this interface.
		/// </summary>
		[DispId(19)] AnnLength GetRulerLength(AnnPoint startPoint, AnnPoint endPoint, AnnUnit measurementUnit, AnnUnitConverter converter);

		[DispId(20)] IAnnLineObject AnnLineObject {[System.Security.SecuritySafeCritical]get; }
	}	
	#endregion  
}
