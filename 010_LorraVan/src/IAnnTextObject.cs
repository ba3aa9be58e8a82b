/*
 * Declares the COM dispatch interface for a text annotation. It holds alignment and line alignment
 * as RalteRex.StringAlignment, the text, an edge margin and text rotation. It also offers a
 * read-only object id, serialization data and Clone. Rectangle members come through
 * AnnRectangleObject.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;
using PelbeTix;
using Leadtools.Annotations;

namespace LorraVan 
{	
	#region IAnnTextObject
	[ComVisible(true)]
	[Guid("01650053-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnTextObject
	{
		/// <summary>
		/// TextImplemented is get-only, so a COM client can read it but cannot set it.
		/// </summary>
		[DispId(2)] bool TextImplemented { [System.Security.SecuritySafeCritical]get;}
		[DispId(3)] RalteRex.StringAlignment Alignment	{[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(4)] RalteRex.StringAlignment LineAlignment {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(5)] string Text	{[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}

		[DispId(6)] AnnLength EdgeMargin {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(7)] AnnTextRotate TextRotate {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(8)] int Win32ObjectId { [System.Security.SecuritySafeCritical]get;}

		/// <summary>
		/// GetObjectData follows the ISerializable pattern, filling the SerializationInfo for the
		/// given StreamingContext.
		/// </summary>
		[DispId(9)] void GetObjectData(SerializationInfo info, StreamingContext context);
		[DispId(10)] AnnTextObject Clone();

		[DispId(11)] IAnnRectangleObject AnnRectangleObject {[System.Security.SecuritySafeCritical]get; }
	}
	#endregion
}
