using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IMultiplyCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for the multiply command, configured by one integer factor.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IMultiplyCommand
	{
		void Ctor(Int32 factor);
		[DispId(1)]
		Int32 Factor { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(2)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper around one library multiply command.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcClr.MultiplyCmd")]
	// 0165114E-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165114E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class MultiplyCommand: RalteRex.ObjectSafety,AlvoRia.IMultiplyCommand
	{// AlvoRia.IMultiplyCommand

		private Leadtools.ImageProcessing.Color.MultiplyCommand _theObject;

		public MultiplyCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.MultiplyCommand();
		}

		internal MultiplyCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.MultiplyCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.MultiplyCommand)value;
			}
		}

		void IMultiplyCommand.Ctor(Int32 factor)
		{
			// Replaces the wrapped command, so an earlier RasterCommand wrapper still refers to
			// the old one.
			_theObject = new Leadtools.ImageProcessing.Color.MultiplyCommand(factor);
		}


		Int32 IMultiplyCommand.Factor
		{
			get
			{
				return (System.Int32)_theObject.Factor;
			}
			set
			{
				// The value reaches the library command unchanged, with no range check here.
				_theObject.Factor = value;
			}
		}// factor


		System.String AlvoRia.IMultiplyCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IMultiplyCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class MultiplyCommand
}
