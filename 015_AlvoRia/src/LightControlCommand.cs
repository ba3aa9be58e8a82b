using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in ILightControlCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for light control. Each array has a Count property, because script
	/// clients cannot set the array length through the indexer.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ILightControlCommand
	{
		void Ctor([ComAliasName("VALNODEX299IMGPRCCOLOR16.LightCtlCdTyps")] LightControlCommandType type);
		[DispId(1)]
		LightControlCommandType Type { get; set; }
		[DispId(2)]
		IInt32IndexProperty Average { get; }
		[DispId(3)]
		Int32 AverageCount { get; set; }
		[DispId(4)]
		IInt32IndexProperty UpperAverage { get; }
		[DispId(5)]
		Int32 UpperAverageCount { get; set; }
		[DispId(6)]
		IInt32IndexProperty LowerAverage { get; }
		[DispId(7)]
		Int32 LowerAverageCount { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(8)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper; the three average arrays live on the library command and are exposed
	/// by reference.
	/// </summary>
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcClr.LightCtlCmd")]
	[ClassInterface(ClassInterfaceType.None)]
	// 0165114A-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165114A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class LightControlCommand: RalteRex.ObjectSafety,AlvoRia.ILightControlCommand
	{// AlvoRia.ILightControlCommand

		private Leadtools.ImageProcessing.Color.LightControlCommand _theObject;

		public LightControlCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.LightControlCommand();
		}

		internal LightControlCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.LightControlCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.LightControlCommand)value;
			}
		}

		void ILightControlCommand.Ctor(LightControlCommandType type)
		{
			// Only the type comes from the caller. The current lower, middle and upper arrays are
			// passed to the new command, so sizes and values set before Ctor carry over.
			_theObject = new Leadtools.ImageProcessing.Color.LightControlCommand(_theObject.LowerAverage,_theObject.Average,_theObject.UpperAverage,(Leadtools.ImageProcessing.Color.LightControlCommandType)type);
		}


		LightControlCommandType ILightControlCommand.Type
		{
			get
			{
				return (AlvoRia.LightControlCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Color.LightControlCommandType)value;
			}
		}// type

		IInt32IndexProperty ILightControlCommand.Average
		{
			get
			{
				try
				{
					// The indexer shares the live array. If a Count setter later replaces that
					// array, an indexer obtained earlier still points at the old one.
					return new Int32IndexProperty(_theObject.Average);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// average

		Int32 ILightControlCommand.AverageCount
		{
			get
			{
				try
				{
					// Reads the length of the current array; a null array throws
					// NullReferenceException, which this catch does not handle.
					return _theObject.Average.Length;
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Replaces the array with a new one of zeros, so existing values are lost. Set
					// the count first and then fill in the values; a negative count throws
					// OverflowException.
					_theObject.Average = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// averageCount

		IInt32IndexProperty ILightControlCommand.UpperAverage
		{
			get
			{
				try
				{
					// Shares the live upper array, with the same staleness rule after its count
					// changes.
					return new Int32IndexProperty(_theObject.UpperAverage);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// upperAverage

		Int32 ILightControlCommand.UpperAverageCount
		{
			get
			{
				try
				{
					return _theObject.UpperAverage.Length;
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Resizing discards the old contents; every entry starts at zero.
					_theObject.UpperAverage = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// upperAverageCount

		IInt32IndexProperty ILightControlCommand.LowerAverage
		{
			get
			{
				try
				{
					// Shares the live lower array, with the same staleness rule after its count
					// changes.
					return new Int32IndexProperty(_theObject.LowerAverage);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// lowerAverage

		Int32 ILightControlCommand.LowerAverageCount
		{
			get
			{
				try
				{
					return _theObject.LowerAverage.Length;
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Resizing discards the old contents; every entry starts at zero.
					_theObject.LowerAverage = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// lowerAverageCount


		System.String AlvoRia.ILightControlCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand ILightControlCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class LightControlCommand
}
