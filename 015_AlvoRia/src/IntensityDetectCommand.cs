using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IIntensityDetectCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for intensity detection. Ctor stands in for a parameterised constructor,
	/// which COM clients cannot call.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IIntensityDetectCommand
	{
		/// <summary>
		/// Replaces the wrapped command entirely; settings made earlier through properties are
		/// discarded.
		/// </summary>
		void Ctor(int low, int high, [ComAliasName("VALNODEX299IMGPRCCOLOR16.rasterColor")] RalteRex.RasterColor inColor, [ComAliasName("VALNODEX299IMGPRCCOLOR16.rasterColor")] RalteRex.RasterColor outColor, [ComAliasName("VALNODEX299IMGPRCCOLOR16.IntnstyDtctFlgs")] IntensityDetectCommandFlags channel);
		[DispId(1)]
		IntensityDetectCommandFlags Channel { get; set; }
		[DispId(2)]
		RalteRex.RasterColor OutColor { get; set; }
		[DispId(3)]
		RalteRex.RasterColor InColor { get; set; }
		[DispId(4)]
		int HighThreshold { get; set; }
		[DispId(5)]
		int LowThreshold { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(6)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper. Every property forwards to the single library command held in
	/// _theObject.
	/// </summary>
	[ProgId("VALNODEXImgProcClr.IntnstyDtctCmd")]
	[ComVisible(true)]
	// 01651148-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("01651148-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class IntensityDetectCommand: RalteRex.ObjectSafety,AlvoRia.IIntensityDetectCommand
	{// AlvoRia.IIntensityDetectCommand

		private Leadtools.ImageProcessing.Color.IntensityDetectCommand _theObject;

		public IntensityDetectCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.IntensityDetectCommand();
		}

		/// <summary>
		/// Used when a library command already exists. A wrong type fails here with an
		/// InvalidCastException.
		/// </summary>
		internal IntensityDetectCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.IntensityDetectCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.IntensityDetectCommand)value;
			}
		}

		void IIntensityDetectCommand.Ctor(Int32 low, Int32 high, RalteRex.RasterColor inColor, RalteRex.RasterColor outColor, IntensityDetectCommandFlags channel)
		{
			// Both colours must be wrappers; a null colour throws a NullReferenceException before
			// the new command is built.
			_theObject = new Leadtools.ImageProcessing.Color.IntensityDetectCommand(low, high, (Leadtools.RasterColor)inColor.TheObject, (Leadtools.RasterColor)outColor.TheObject, (Leadtools.ImageProcessing.Color.IntensityDetectCommandFlags)channel);
		}// Ctor


		IntensityDetectCommandFlags IIntensityDetectCommand.Channel
		{
			get
			{
				return (AlvoRia.IntensityDetectCommandFlags)_theObject.Channel;
			}
			set
			{
				_theObject.Channel = (Leadtools.ImageProcessing.Color.IntensityDetectCommandFlags)value;
			}
		}// channel

		RalteRex.RasterColor IIntensityDetectCommand.OutColor
		{
			get
			{
				// The getter returns a new colour wrapper, so changing the returned object does
				// not update the command; assign it back instead.
				return new RalteRex.RasterColor(_theObject.OutColor);
			}
			set
			{
				// A null value throws here, because TheObject is read without a check.
				_theObject.OutColor = (Leadtools.RasterColor)value.TheObject;
			}
		}// outColor

		RalteRex.RasterColor IIntensityDetectCommand.InColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.InColor);
			}
			set
			{
				_theObject.InColor = (Leadtools.RasterColor)value.TheObject;
			}
		}// inColor

		Int32 IIntensityDetectCommand.HighThreshold
		{
			get
			{
				return (System.Int32)_theObject.HighThreshold;
			}
			set
			{
				_theObject.HighThreshold = value;
			}
		}// high

		Int32 IIntensityDetectCommand.LowThreshold
		{
			get
			{
				return (System.Int32)_theObject.LowThreshold;
			}
			set
			{
				_theObject.LowThreshold = value;
			}
		}// low


		System.String AlvoRia.IIntensityDetectCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IIntensityDetectCommand.RasterCommand
		{
			get
			{
				// Each call returns a new generic command wrapper over the same library object, so
				// it reflects later property changes.
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class IntensityDetectCommand
}
