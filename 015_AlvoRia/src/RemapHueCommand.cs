using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IRemapHueCommand.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch interface for hue remapping. The four tables each have a Count, because script
	/// clients size arrays through a separate property.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IRemapHueCommand
	{
		void Ctor(Int32 lookUpTableLength);
		[DispId(1)]
		Int32 LookUpTableLength { get; set; }
		[DispId(2)]
		IInt32IndexProperty ValueTable { get; }
		[DispId(3)]
		Int32 ValueTableCount { get; set; }
		[DispId(4)]
		IInt32IndexProperty SaturationTable { get; }
		[DispId(5)]
		Int32 SaturationTableCount { get; set; }
		[DispId(6)]
		IInt32IndexProperty HueTable { get; }
		[DispId(7)]
		Int32 HueTableCount { get; set; }
		[DispId(8)]
		IInt32IndexProperty Mask { get; }
		[DispId(9)]
		Int32 MaskCount { get; set; }
		[DispId(-5518)]
		string ToString();
		[DispId(10)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	/// <summary>
	/// COM-creatable wrapper. The tables are the library command's own arrays, shared and not
	/// copied.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcClr.RemapHueCmd")]
	[ComVisible(true)]
	// 01651150-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("01651150-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class RemapHueCommand: RalteRex.ObjectSafety,AlvoRia.IRemapHueCommand
	{// AlvoRia.IRemapHueCommand

		private Leadtools.ImageProcessing.Color.RemapHueCommand _theObject;

		public RemapHueCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Color.RemapHueCommand();
		}

		internal RemapHueCommand(System.Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Color.RemapHueCommand)theObject;
		}

		public virtual System.Object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Color.RemapHueCommand)value;
			}
		}

		void IRemapHueCommand.Ctor(Int32 lookUpTableLength)
		{
			// Only the table length comes from the caller. The current mask, hue, saturation and
			// value tables carry over to the new command, so size and fill them before or after
			// Ctor as needed.
			_theObject = new Leadtools.ImageProcessing.Color.RemapHueCommand(_theObject.Mask,_theObject.HueTable,_theObject.SaturationTable,_theObject.ValueTable,lookUpTableLength);
		}


		Int32 IRemapHueCommand.LookUpTableLength
		{
			get
			{
				return (System.Int32)_theObject.LookUpTableLength;
			}
			set
			{
				// Changing the table length does not resize the four tables; their Count
				// properties are set separately.
				_theObject.LookUpTableLength = value;
			}
		}// lookUpTableLength

		IInt32IndexProperty IRemapHueCommand.ValueTable
		{
			get
			{
				try
				{
					// Shares the live table. An indexer obtained before ValueTableCount is set
					// still points at the discarded array.
					return new Int32IndexProperty(_theObject.ValueTable);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// valueTable

		Int32 IRemapHueCommand.ValueTableCount
		{
			get
			{
				try
				{
					return _theObject.ValueTable.Length;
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
					// Allocates a new array of zeros, so existing values are lost; a negative
					// count throws OverflowException.
					_theObject.ValueTable = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// valueTableCount

		IInt32IndexProperty IRemapHueCommand.SaturationTable
		{
			get
			{
				try
				{
					return new Int32IndexProperty(_theObject.SaturationTable);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// saturationTable

		Int32 IRemapHueCommand.SaturationTableCount
		{
			get
			{
				try
				{
					return _theObject.SaturationTable.Length;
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
					// Resizing replaces the saturation table with zeros; fill it in after setting
					// the count.
					_theObject.SaturationTable = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// saturationTableCount

		IInt32IndexProperty IRemapHueCommand.HueTable
		{
			get
			{
				try
				{
					return new Int32IndexProperty(_theObject.HueTable);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// hueTable

		Int32 IRemapHueCommand.HueTableCount
		{
			get
			{
				try
				{
					return _theObject.HueTable.Length;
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
					// Resizing replaces the hue table with zeros; fill it in after setting the
					// count.
					_theObject.HueTable = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// hueTableCount

		IInt32IndexProperty IRemapHueCommand.Mask
		{
			get
			{
				try
				{
					// Shares the live mask array; reacquire the indexer after changing MaskCount.
					return new Int32IndexProperty(_theObject.Mask);
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// mask

		Int32 IRemapHueCommand.MaskCount
		{
			get
			{
				try
				{
					// A null mask throws NullReferenceException, which passes through this
					// ArgumentException catch.
					return _theObject.Mask.Length;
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
					// Resizing replaces the mask with zeros, and the previous entries are not
					// copied across.
					_theObject.Mask = new Int32[value];
				}
				catch(System.ArgumentException ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// maskCount


		System.String AlvoRia.IRemapHueCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IRemapHueCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}// rasterCommand

	}// Class RemapHueCommand
}
