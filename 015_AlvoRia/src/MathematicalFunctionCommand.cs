using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IMathematicalFunctionCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for the mathematical function command: a function type plus an integer
	/// factor.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IMathematicalFunctionCommand
	{
		void Ctor([ComAliasName("VALNODEX299IMGPRCCOLOR16.MthFuncCmdType")] MathematicalFunctionCommandType type, Int32 factor);
		[DispId(1)]
		Int32 Factor { get; set; }
		[DispId(2)]
		MathematicalFunctionCommandType Type { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(3)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper; the type and factor forward to one library command.
	/// </summary>
	[ProgId("VALNODEXImgProcClr.MathematicalFunctionCmd")]
	[ComVisible(true)]
	// 0165114D-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165114D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MathematicalFunctionCommand: RalteRex.ObjectSafety,AlvoRia.IMathematicalFunctionCommand
	{// AlvoRia.IMathematicalFunctionCommand

		private Leadtools.ImageProcessing.Color.MathematicalFunctionCommand _theObject;

		public MathematicalFunctionCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.MathematicalFunctionCommand();
		}

		internal MathematicalFunctionCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.MathematicalFunctionCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.MathematicalFunctionCommand)value;
			}
		}

		void IMathematicalFunctionCommand.Ctor(MathematicalFunctionCommandType type, Int32 factor)
		{
			// Builds a new command, and any factor or type set earlier is discarded.
			_theObject = new Leadtools.ImageProcessing.Color.MathematicalFunctionCommand((Leadtools.ImageProcessing.Color.MathematicalFunctionCommandType)type, factor);
		}


		Int32 IMathematicalFunctionCommand.Factor
		{
			get
			{
				return (System.Int32)_theObject.Factor;
			}
			set
			{
				// The factor is not validated here, so out-of-range values fail only where the
				// library checks them.
				_theObject.Factor = value;
			}
		}// factor

		MathematicalFunctionCommandType IMathematicalFunctionCommand.Type
		{
			get
			{
				return (AlvoRia.MathematicalFunctionCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.MathematicalFunctionCommandType)value;
			}
		}// type


		System.String AlvoRia.IMathematicalFunctionCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IMathematicalFunctionCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class MathematicalFunctionCommand
}
