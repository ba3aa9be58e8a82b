using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	#region Interfaces

#if LT_COMWRAPPER_INTERFACES // repeat of IRasterOverlayAttributes in IRasterOverlayAttributes.cs (public, IDispatch, own GUID), which is built instead
	[Guid("01651278-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	interface IRasterOverlayAttributes
	{
		string ActivationLayer { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
		int ImageFrameOrigin { get; set; }
		int FramesInOverlay { get; set; }
		double RoiStandardDeviation { get; set; }
		double RoiMean { get; set; }
		int RoiArea { get; set; }
		string Label { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
		string Subtype { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
		string Description { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
		int BitsAllocated { get; set; }
		string Type { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
		int Columns { get; set; }
		int Rows { get; set; }
		int BitPosition { get; set; }
		bool UseBitPlane { get; set; }
		bool AutoProcess { get; set; }
		bool AutoPaint { get; set; }
		RasterColor Color { get; set; }
		RalteRex.Point Origin { get; set; }
	}
#endif

	#endregion

	#region Classes

	[Guid("01651278-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasOverlayAttrbs")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RasterOverlayAttributes : ObjectSafety, IRasterOverlayAttributes
	{

		/// <summary>
		/// Wrapped toolkit object. Every interface member dereferences it, so it must be assigned
		/// before any member is used.
		/// </summary>
		Leadtools.RasterOverlayAttributes _theObject;

		/// <summary>
		/// Leaves _theObject null. COM clients that create this class by its ProgId get an empty
		/// wrapper until TheObject is assigned from inside this assembly.
		/// </summary>
		public RasterOverlayAttributes()
		{
		}

		/// <summary>
		/// The cast throws InvalidCastException for any other type. A null argument passes the cast
		/// and leaves the wrapper empty.
		/// </summary>
		internal RasterOverlayAttributes(object theObject)
		{
			_theObject = (Leadtools.RasterOverlayAttributes)theObject;
		}

		/// <summary>
		/// Exposed as object so COM clients never see the toolkit type. The setter is internal, so
		/// only this assembly can re-point the wrapper.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.RasterOverlayAttributes)value; }
		}

		#region IRasterOverlayAttributes Members

		string IRasterOverlayAttributes.ActivationLayer
		{
			get { return _theObject.ActivationLayer; }
			set { _theObject.ActivationLayer = value; }
		}

		int IRasterOverlayAttributes.ImageFrameOrigin
		{
			get { return _theObject.ImageFrameOrigin; }
			set { _theObject.ImageFrameOrigin = value; }
		}

		int IRasterOverlayAttributes.FramesInOverlay
		{
			get { return _theObject.FramesInOverlay; }
			set { _theObject.FramesInOverlay = value; }
		}

		double IRasterOverlayAttributes.RoiStandardDeviation
		{
			get { return _theObject.RoiStandardDeviation; }
			set { _theObject.RoiStandardDeviation = (System.Double)value; }
		}

		double IRasterOverlayAttributes.RoiMean
		{
			get { return _theObject.RoiMean; }
			set { _theObject.RoiMean = (System.Double)value; }
		}

		int IRasterOverlayAttributes.RoiArea
		{
			get { return _theObject.RoiArea; }
			set { _theObject.RoiArea = value; }
		}

		string IRasterOverlayAttributes.Label
		{
			get { return _theObject.Label; }
			set { _theObject.Label = value; }
		}

		string IRasterOverlayAttributes.Subtype
		{
			get { return _theObject.Subtype; }
			set { _theObject.Subtype = value; }
		}

		string IRasterOverlayAttributes.Description
		{
			get { return _theObject.Description; }
			set { _theObject.Description = value; }
		}

		int IRasterOverlayAttributes.BitsAllocated
		{
			get { return _theObject.BitsAllocated; }
			set { _theObject.BitsAllocated = value; }
		}

		string IRasterOverlayAttributes.Type
		{
			get { return _theObject.Type; }
			set { _theObject.Type = value; }
		}

		int IRasterOverlayAttributes.Columns
		{
			get { return _theObject.Columns; }
			set { _theObject.Columns = value; }
		}

		int IRasterOverlayAttributes.Rows
		{
			get { return _theObject.Rows; }
			set { _theObject.Rows = value; }
		}

		int IRasterOverlayAttributes.BitPosition
		{
			get { return _theObject.BitPosition; }
			set { _theObject.BitPosition = value; }
		}

		bool IRasterOverlayAttributes.UseBitPlane
		{
			get { return _theObject.UseBitPlane; }
			set { _theObject.UseBitPlane = value; }
		}

		bool IRasterOverlayAttributes.AutoProcess
		{
			get { return _theObject.AutoProcess; }
			set { _theObject.AutoProcess = value; }
		}

		bool IRasterOverlayAttributes.AutoPaint
		{
			get { return _theObject.AutoPaint; }
			set { _theObject.AutoPaint = value; }
		}

		/// <summary>
		/// Each get builds a new RasterColor wrapper around the current value. The setter expects a
		/// wrapper whose TheObject holds a Leadtools.RasterColor; any other content makes the cast
		/// throw.
		/// </summary>
		RasterColor IRasterOverlayAttributes.Color
		{
			get { return new RasterColor(_theObject.Color); }
			set { _theObject.Color = (Leadtools.RasterColor)value.TheObject; }
		}

		/// <summary>
		/// Converts between the interop Point and System.Drawing.Point in both directions, so the
		/// COM side never handles the framework type.
		/// </summary>
		RalteRex.Point IRasterOverlayAttributes.Origin
		{
			get { return Point.FromPoint(_theObject.Origin); }
			set { _theObject.Origin = value.ToPoint(); }
		}

		#endregion
	}

	#endregion

}
