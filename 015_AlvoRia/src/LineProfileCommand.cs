using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in ILineProfileCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for line profiles. The colour buffers are read-only from here, and their
	/// counts report the current lengths.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ILineProfileCommand
	{
		void Ctor(RalteRex.Point firstPoint, RalteRex.Point secondPoint);
		[DispId(1)]
		IInt32IndexProperty BlueBuffer { get; }
		[DispId(2)]
		Int32 BlueBufferCount { get; }
		[DispId(3)]
		IInt32IndexProperty GreenBuffer { get; }
		[DispId(4)]
		Int32 GreenBufferCount { get; }
		[DispId(5)]
		IInt32IndexProperty RedBuffer { get; }
		[DispId(6)]
		Int32 RedBufferCount { get; }
		[DispId(7)]
		RalteRex.Point SecondPoint { get; set; }
		[DispId(8)]
		RalteRex.Point FirstPoint { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(9)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper. Points are converted to and from the interop point type on every
	/// access.
	/// </summary>
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcClr.LineProfCmd")]
	[ClassInterface(ClassInterfaceType.None)]
	// 0165114B-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165114B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class LineProfileCommand: RalteRex.ObjectSafety,AlvoRia.ILineProfileCommand
	{// AlvoRia.ILineProfileCommand

		private Leadtools.ImageProcessing.Color.LineProfileCommand _theObject;

		public LineProfileCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.LineProfileCommand();
		}

		internal LineProfileCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.LineProfileCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.LineProfileCommand)value;
			}
		}

		void ILineProfileCommand.Ctor(RalteRex.Point firstPoint, RalteRex.Point secondPoint)
		{
			// Rebuilds the command from the two points only, so buffers from any earlier run are
			// not kept on the new command.
			_theObject = new Leadtools.ImageProcessing.Color.LineProfileCommand(firstPoint.ToPoint(),secondPoint.ToPoint());
		}


		IInt32IndexProperty ILineProfileCommand.BlueBuffer
		{
			get
			{
				try
				{
					// Exposes the live blue buffer without copying it. A client's writes through
					// the indexer change the command's buffer.
					return new Int32IndexProperty(_theObject.BlueBuffer);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// blueBuffer

		Int32 ILineProfileCommand.BlueBufferCount
		{
			get
			{
				try
				{
					// Null buffers, for example before the command has run, throw
					// NullReferenceException, which the ArgumentException catch does not handle.
					return _theObject.BlueBuffer.Length;
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// blueBufferCount

		IInt32IndexProperty ILineProfileCommand.GreenBuffer
		{
			get
			{
				try
				{
					// Shares the live green buffer.
					return new Int32IndexProperty(_theObject.GreenBuffer);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// greenBuffer

		Int32 ILineProfileCommand.GreenBufferCount
		{
			get
			{
				try
				{
					return _theObject.GreenBuffer.Length;
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// greenBufferCount

		IInt32IndexProperty ILineProfileCommand.RedBuffer
		{
			get
			{
				try
				{
					// Shares the live red buffer.
					return new Int32IndexProperty(_theObject.RedBuffer);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// redBuffer

		Int32 ILineProfileCommand.RedBufferCount
		{
			get
			{
				try
				{
					return _theObject.RedBuffer.Length;
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// redBufferCount

		RalteRex.Point ILineProfileCommand.SecondPoint
		{
			get
			{
				// Returns a converted copy, so changing the returned point does not move the line;
				// assign the point back.
				return RalteRex.Point.FromPoint(_theObject.SecondPoint);
			}
			set
			{
				// Points are copied in; later changes to the client's point object have no effect.
				_theObject.SecondPoint = value.ToPoint();
			}
		}// secondPoint

		RalteRex.Point ILineProfileCommand.FirstPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.FirstPoint);
			}
			set
			{
				_theObject.FirstPoint = value.ToPoint();
			}
		}// firstPoint


		System.String AlvoRia.ILineProfileCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand ILineProfileCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class LineProfileCommand
}
