/*
 * Declares two COM dispatch interfaces for a run designer. The first holds the commands and state
 * a client drives: Start, End and Cancel, mouse input passed in through MouseDown, MouseMove and
 * MouseUp, and EnableEvent and DisableEvent, which take an event id. The second holds a single
 * callback. Every member carries a fixed DispId, and late-bound callers bind to that number, so
 * renumbering a member breaks existing clients.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{
	#region IAnnRunDesigner
	[ComVisible(true)]
	[Guid("0165002E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRunDesigner
	{
		[DispId(2)] int HitTestBuffer {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(3)] AnnObject Object {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(4)] bool HasStarted {[System.Security.SecuritySafeCritical]get;}
		[DispId(5)] void Cancel();
		[DispId(6)] void Start();
		[DispId(7)] void End();
		[DispId(8)] bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(9)] bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(10)] bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(11)] bool DoubleClick();
		[DispId(12)] void EnableEvent(AnnRunDesignerEventsIDs EventNameStringId);
		[DispId(13)] void DisableEvent(AnnRunDesignerEventsIDs EventNameStringId);		
        [DispId(14)] IAnnDesigner AnnDesigner { [System.Security.SecuritySafeCritical]get; }
	}
	#endregion
	
	#region IAnnRunDesignerEvents
	[ComVisible(true)]
	[Guid("0165002D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRunDesignerEvents
	{
		/// <summary>
		/// The cancel flag is passed by ref, so a receiver can set it to true and the caller sees
		/// the new value after the call returns.
		/// </summary>
		[DispId(1)] void OnRun(AnnObject obj, AnnDesignerOperationStatus operationStatus, ref bool cancel);
	}
	#endregion   
}
