using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in ILocalHistogramEqualizeCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for local histogram equalisation, with a Ctor that stands in for the
	/// parameterised constructor.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ILocalHistogramEqualizeCommand
	{
		void Ctor(Int32 width, Int32 height, Int32 widthExtension, Int32 heightExtension, Int32 smooth, [ComAliasName("VALNODEX299IMGPRCCOLOR16.HistEquCmdType")] HistogramEqualizeType type);
		[DispId(1)]
		HistogramEqualizeType Type { get; set; }
		[DispId(2)]
		Int32 Smooth { get; set; }
		[DispId(3)]
		Int32 HeightExtension { get; set; }
		[DispId(4)]
		Int32 WidthExtension { get; set; }
		[DispId(5)]
		Int32 Height { get; set; }
		[DispId(6)]
		Int32 Width { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(7)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper. Each integer property passes straight through, with no range check in
	/// this layer.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcClr.LocalHistogramEqualizeCmd")]
	[ComVisible(true)]
	// 0165114C-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165114C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class LocalHistogramEqualizeCommand: RalteRex.ObjectSafety,AlvoRia.ILocalHistogramEqualizeCommand
	{// AlvoRia.ILocalHistogramEqualizeCommand

		private Leadtools.ImageProcessing.Color.LocalHistogramEqualizeCommand _theObject;

		public LocalHistogramEqualizeCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.LocalHistogramEqualizeCommand();
		}

		internal LocalHistogramEqualizeCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.LocalHistogramEqualizeCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.LocalHistogramEqualizeCommand)value;
			}
		}

		void ILocalHistogramEqualizeCommand.Ctor(Int32 width, Int32 height, Int32 widthExtension, Int32 heightExtension, Int32 smooth, HistogramEqualizeType type)
		{
			// Replaces the command and drops any earlier property settings; the casts are identity
			// casts, kept for symmetry.
			_theObject = new Leadtools.ImageProcessing.Color.LocalHistogramEqualizeCommand(width, height, widthExtension, heightExtension, smooth, (Leadtools.ImageProcessing.Color.HistogramEqualizeType)type);
		}


		HistogramEqualizeType ILocalHistogramEqualizeCommand.Type
		{
			get
			{
				// The enum passes through unchanged, so its numeric values must match the
				// type-library alias.
				return (AlvoRia.HistogramEqualizeType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.HistogramEqualizeType)value;
			}
		}// type

		Int32 ILocalHistogramEqualizeCommand.Smooth
		{
			get
			{
				return (System.Int32)_theObject.Smooth;
			}
			set
			{
				// Values go to the library command unchanged, and any range rules are enforced
				// there.
				_theObject.Smooth = value;
			}
		}// smooth

		Int32 ILocalHistogramEqualizeCommand.HeightExtension
		{
			get
			{
				return (System.Int32)_theObject.HeightExtension;
			}
			set
			{
				_theObject.HeightExtension = value;
			}
		}// heightExtension

		Int32 ILocalHistogramEqualizeCommand.WidthExtension
		{
			get
			{
				return (System.Int32)_theObject.WidthExtension;
			}
			set
			{
				_theObject.WidthExtension = value;
			}
		}// widthExtension

		Int32 ILocalHistogramEqualizeCommand.Height
		{
			get
			{
				return (System.Int32)_theObject.Height;
			}
			set
			{
				_theObject.Height = value;
			}
		}// height

		Int32 ILocalHistogramEqualizeCommand.Width
		{
			get
			{
				return (System.Int32)_theObject.Width;
			}
			set
			{
				_theObject.Width = value;
			}
		}// width


		System.String AlvoRia.ILocalHistogramEqualizeCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand ILocalHistogramEqualizeCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class LocalHistogramEqualizeCommand
}
