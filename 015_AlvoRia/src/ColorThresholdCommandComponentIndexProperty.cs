using System;
using System.Runtime.InteropServices;
using System.Drawing;

using RalteRex;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in IColorThresholdCommandComponentIndexProperty.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// Dispatch-only indexer over a caller-owned array of threshold components, so scripting
	/// clients can read and write single elements and copy runs of them.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IColorThresholdCommandComponentIndexProperty
	{
// Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent
		ColorThresholdCommandComponent this[Int32 index] {[DispId(0)] get; [DispId(0)] set;}
		void CopyFrom([ComAliasName("VALNODEX299IMGPRCCOLOR16.clrThresholdCommandComponent_Array")] ref ColorThresholdCommandComponent[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length);
// Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent
		void CopyTo([ComAliasName("VALNODEX299IMGPRCCOLOR16.idClrThresholdCommandComponent_Array")] ref IColorThresholdCommandComponent[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length);
	}
#endif

	/// <summary>
	/// Holds the array passed to the constructor, not a copy, so writes through this indexer change
	/// the array the owner still holds.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
// 0165123E-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165123E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
// RalteRex.ClrThresholdCmdComponentIndxProp
	[ProgId("RalteRex.ClrThresholdCmdComponentIndxProp")]
	[ComVisible(false)]
	public class ColorThresholdCommandComponentIndexProperty: AlvoRia.IColorThresholdCommandComponentIndexProperty
	{// AlvoRia.IColorThresholdCommandComponentIndexProperty

		private Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent[] _colorComponent;

		/// <summary>
		/// The array is kept by reference; a null array only fails later, on first access, as an
		/// ArgumentException.
		/// </summary>
		public ColorThresholdCommandComponentIndexProperty(Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent[] colorComponent)
		{
			_colorComponent = colorComponent;
		}

		public ColorThresholdCommandComponent this[int Index]
		{
			get
			{
				try
				{
					// Each read wraps the stored element in a new interop object, so two reads of
					// one index give two different wrappers.
					return new ColorThresholdCommandComponent(_colorComponent[Index]);
				}
				catch(System.Exception ex)
				{
					// Any failure, including an out-of-range index, reaches the COM client as an
					// ArgumentException carrying only the original message.
					throw new ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// A null value stores null in the slot; otherwise the wrapped library object
					// itself is stored, so later changes made through the client's wrapper show in
					// this array.
					_colorComponent[Index] = (value == null)? null: (Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent)value.TheObject;
				}
				catch(System.Exception ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// colorComponent

		void IColorThresholdCommandComponentIndexProperty.CopyFrom(ref ColorThresholdCommandComponent[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
		{
			try
			{
				// The loop runs while the source index is below sourceIndex plus length, so length is
				// a count. For example, sourceIndex 2 and length 3 visit source
				// slots 2, 3 and 4.
				for(int sourceIndexTemp = sourceIndex,destinationIndexTemp = destinationIndex;sourceIndexTemp < sourceIndex + length; sourceIndexTemp++)
				{
					// Null source entries are skipped and do not advance the destination index, so
					// non-null entries are packed together in the destination.
					if (source[sourceIndexTemp] != null)
					{
						{
							_colorComponent[destinationIndexTemp] = (Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent)source[sourceIndexTemp].TheObject;
							// The destination index moves only after a store. If a write overruns
							// the array, the slots already copied stay changed when the exception
							// is rethrown.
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

		void IColorThresholdCommandComponentIndexProperty.CopyTo([ComAliasName("VALNODEX299IMGPRCCOLOR16.idClrThresholdCommandComponent_Array")] ref IColorThresholdCommandComponent[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
		{
			try
			{
				// Length is a count here too. Every visited slot is written, nulls included,
				// and each gets a new wrapper around the stored element.
				for(int sourceIndexTemp = sourceIndex,destinationIndexTemp = destinationIndex;sourceIndexTemp < sourceIndex + length; sourceIndexTemp++)
				{
					destination[destinationIndexTemp] = new ColorThresholdCommandComponent(_colorComponent[sourceIndexTemp]);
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
