/*
 * Declares the COM dispatch interface for a protractor annotation. It carries ruler-style
 * measurement settings: unit and abbreviation, tick-mark and gauge lengths with their show flags,
 * length display, precision and DPI. It also holds three points named center, first and second,
 * and angle settings for unit, abbreviation, precision, arc radius and the Acute flag. Read-only
 * members report the angle, origin, bounding rectangle, transform mode and object id. Object-wide
 * members come from the AnnObject property rather than from interface inheritance.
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
	#region IAnnProtractorObject
	[ComVisible(true)]
	[Guid("0165004D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnProtractorObject
	{
		/// <summary>
		/// RulerImplemented and ProtractorImplemented are get-only, so a COM client can read these
		/// flags but never switch them.
		/// </summary>
		[DispId(2 )] bool RulerImplemented { [System.Security.SecuritySafeCritical]get;}
		[DispId(3 )] AnnUnit MeasurementUnit { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(4 )] string UnitAbbreviation { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(5 )] AnnLength TickMarksLength { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(6 )] bool ShowTickMarks { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(7 )] AnnLength GaugeLength { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(8 )] bool ShowGauge { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(9 )] bool ShowLength { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(10)] int Precision { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		/// <summary>
		/// DpiX and DpiY are separate settable values, so the horizontal and vertical resolution
		/// can differ.
		/// </summary>
		[DispId(11)] float DpiX { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(12)] float DpiY { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(13)] AnnPoint CenterPoint { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(14)] AnnPoint FirstPoint { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(15)] AnnPoint SecondPoint { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(16)] bool ProtractorImplemented { [System.Security.SecuritySafeCritical]get;}
		[DispId(17)] bool Acute { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(18)] AnnAngularUnit AngularUnit { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(19)] string AngularUnitAbbreviation { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(20)] bool ShowAngle { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(21)] int AnglePrecision { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(22)] AnnLength ArcRadius { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(23)] AnnTransformObjectMode TransformObjectMode { [System.Security.SecuritySafeCritical]get;}
		[DispId(24)] AnnRectangle BoundingRectangle { [System.Security.SecuritySafeCritical]get;}
		[DispId(25)] int Win32ObjectId { [System.Security.SecuritySafeCritical]get;}
		/// <summary>
		/// ProtractorAngle is a get-only float, so a client cannot assign the angle directly
		/// through this interface.
		/// </summary>
		[DispId(26)] float ProtractorAngle { [System.Security.SecuritySafeCritical]get;}
		[DispId(27)] AnnPoint Origin { [System.Security.SecuritySafeCritical]get;}
		/// <summary>
		/// Clone returns the concrete AnnProtractorObject class, not this interface. DispIds 28 and
		/// 30 are unassigned here. Clients bind by the numbers shown, so a new member must not take
		/// a number that is already published.
		/// </summary>
		[DispId(29)] AnnProtractorObject Clone();
		[DispId(31)] void ResetRotatePoints();
		/// <summary>
		/// Saving and restoring the location are separate calls, and nothing in the interface ties
		/// a restore to an earlier save.
		/// </summary>
		[DispId(32)] void SaveOriginalLocation();
		[DispId(33)] void RestoreOriginalLocation();
		
		[DispId(34)] IAnnObject AnnObject {[System.Security.SecuritySafeCritical]get; }
	}	
	#endregion  

}
