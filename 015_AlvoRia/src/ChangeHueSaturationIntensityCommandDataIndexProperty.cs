using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch-only indexer over a caller-owned array of hue, saturation and intensity data
	/// entries.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IChangeHueSaturationIntensityCommandDataIndexProperty
	{
// Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData
		ChangeHueSaturationIntensityCommandData this[Int32 index] {[DispId(0)] get; [DispId(0)] set;}
		void CopyFrom([ComAliasName("VALNODEX299IMGPRCCOLOR16.chngHueSatIntnstyCmdData_Array")] ref ChangeHueSaturationIntensityCommandData[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length);
// Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData
		void CopyTo([ComAliasName("VALNODEX299IMGPRCCOLOR16.idChngHueSatIntnstyCmdData_Array")] ref IChangeHueSaturationIntensityCommandData[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length);
	}
#endif

	/// <summary>
	/// Shares the array passed in, so assignments here change the command that supplied it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
// 01651240-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("01651240-B1BA-11CE-ABC6-F5B2E79D9E3F")]
// RalteRex.ChngHueSatIntnstyCmdDataIndxProp
	[ProgId("RalteRex.ChngHueSatIntnstyCmdDataIndxProp")]
	public class ChangeHueSaturationIntensityCommandDataIndexProperty: AlvoRia.IChangeHueSaturationIntensityCommandDataIndexProperty
	{// AlvoRia.IChangeHueSaturationIntensityCommandDataIndexProperty

		private Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData[] _data;

		public ChangeHueSaturationIntensityCommandDataIndexProperty(Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData[] data)
		{
			_data = data;
		}

		public ChangeHueSaturationIntensityCommandData this[int Index]
		{
			get
			{
				try
				{
					// Each get builds a new wrapper around the stored entry; identity comparisons
					// between reads do not hold.
					return new ChangeHueSaturationIntensityCommandData(_data[Index]);
				}
				catch(System.Exception ex)
				{
					// Index and cast failures are flattened into ArgumentException, and the
					// original exception type is lost.
					throw new ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Assigning null empties the slot; any other value stores the library object
					// held by the wrapper, without copying it.
					_data[Index] = (value == null)? null: (Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData)value.TheObject;
				}
				catch(System.Exception ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// data

		void IChangeHueSaturationIntensityCommandDataIndexProperty.CopyFrom([ComAliasName("VALNODEX299IMGPRCCOLOR16.chngHueSatIntnstyCmdData_Array")] ref ChangeHueSaturationIntensityCommandData[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
		{
			try
			{
				// Length counts source slots from sourceIndex. With sourceIndex 1 and length 3
				// slots 1 to 3 are read.
				for(int sourceIndexTemp = sourceIndex,destinationIndexTemp = destinationIndex;sourceIndexTemp < sourceIndex + length; sourceIndexTemp++)
				{
					// Skipped nulls leave the destination index unchanged, so the destination
					// receives a packed run of non-null entries.
					if (source[sourceIndexTemp] != null)
					{
						{
							_data[destinationIndexTemp] = (Leadtools.ImageProcessing.Color.ChangeHueSaturationIntensityCommandData)source[sourceIndexTemp].TheObject;
							// A failure partway through leaves the entries already copied in
							// place.
							destinationIndexTemp++;
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IChangeHueSaturationIntensityCommandDataIndexProperty.CopyTo([ComAliasName("VALNODEX299IMGPRCCOLOR16.idChngHueSatIntnstyCmdData_Array")] ref IChangeHueSaturationIntensityCommandData[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
		{
			try
			{
				// Writes one wrapper per source slot for length slots from sourceIndex, with no null
				// skipping, unlike CopyFrom.
				for(int sourceIndexTemp = sourceIndex,destinationIndexTemp = destinationIndex;sourceIndexTemp < sourceIndex + length; sourceIndexTemp++)
				{
					destination[destinationIndexTemp] = new ChangeHueSaturationIntensityCommandData(_data[sourceIndexTemp]);
					destinationIndexTemp++;
				}
			}
			catch(System.Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}
	}
}
