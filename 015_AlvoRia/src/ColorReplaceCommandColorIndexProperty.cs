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
	/// Dispatch-only indexer over a caller-owned array of colour-replace colours, with the same
	/// copy rules as the other index properties in this library.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IColorReplaceCommandColorIndexProperty
	{
// Leadtools.ImageProcessing.Color.ColorReplaceCommandColor
		ColorReplaceCommandColor this[Int32 index] {[DispId(0)] get; [DispId(0)] set;}
		void CopyFrom([ComAliasName("VALNODEX299IMGPRCCOLOR16.clrReplaceCmdClr_Array")] ref ColorReplaceCommandColor[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length);
		void CopyTo([ComAliasName("VALNODEX299IMGPRCCOLOR16.idClrReplaceCmdClr_Array")] ref IColorReplaceCommandColor[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length);
	}
#endif

	/// <summary>
	/// Wraps the array given to the constructor by reference, so element writes are seen by the
	/// command that owns the array.
	/// </summary>
	[ComVisible(false)]
	[ProgId("RalteRex.ClrReplaceCmdClrIndxProp")]
	[ClassInterface(ClassInterfaceType.None)]
// 0165123F-B1BA-11CE-ABC6-F5B2E79D9E3F
	[Guid("0165123F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class ColorReplaceCommandColorIndexProperty: AlvoRia.IColorReplaceCommandColorIndexProperty
	{// AlvoRia.IColorReplaceCommandColorIndexProperty

		private Leadtools.ImageProcessing.Color.ColorReplaceCommandColor[] _colors;

		public ColorReplaceCommandColorIndexProperty(Leadtools.ImageProcessing.Color.ColorReplaceCommandColor[] colors)
		{
			_colors = colors;
		}

		public ColorReplaceCommandColor this[int Index]
		{
			get
			{
				try
				{
					// Returns a fresh wrapper on each read; an out-of-range index surfaces as an
					// ArgumentException.
					return new ColorReplaceCommandColor(_colors[Index]);
				}
				catch(System.Exception ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Null clears the slot; otherwise the underlying library object is stored, and
					// it is still shared with the client's wrapper.
					_colors[Index] = (value == null)? null: (Leadtools.ImageProcessing.Color.ColorReplaceCommandColor)value.TheObject;
				}
				catch(System.Exception ex)
				{
					throw new ArgumentException(ex.Message);
				}
			}
		}// colors

		void IColorReplaceCommandColorIndexProperty.CopyFrom(ref ColorReplaceCommandColor[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
		{
			try
			{
				// The loop stops when the source index reaches sourceIndex plus length, so the
				// number of entries read is length.
				for(int sourceIndexTemp = sourceIndex,destinationIndexTemp = destinationIndex;sourceIndexTemp < sourceIndex + length; sourceIndexTemp++)
				{
					// Null entries are dropped, and later entries move up to fill their
					// destination slots.
					if (source[sourceIndexTemp] != null)
					{
						{
							_colors[destinationIndexTemp] = (Leadtools.ImageProcessing.Color.ColorReplaceCommandColor)source[sourceIndexTemp].TheObject;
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

		void IColorReplaceCommandColorIndexProperty.CopyTo([ComAliasName("VALNODEX299IMGPRCCOLOR16.idClrReplaceCmdClr_Array")] ref IColorReplaceCommandColor[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
		{
			try
			{
				// Copies length slots starting at sourceIndex, wrapping each one; the
				// destination must already be large enough.
				for(int sourceIndexTemp = sourceIndex,destinationIndexTemp = destinationIndex;sourceIndexTemp < sourceIndex + length; sourceIndexTemp++)
				{
					destination[destinationIndexTemp] = new ColorReplaceCommandColor(_colors[sourceIndexTemp]);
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
