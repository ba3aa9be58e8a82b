using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for one tonal range's red, green and blue adjustments in intensity balance.
	/// </summary>
	[Guid("01651132-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorIntensityBalanceCommandData {
		/// <summary>
		/// Replaces the wrapped data with a new instance, because COM clients cannot pass
		/// constructor arguments.
		/// </summary>
		void Ctor(int red, int green, int blue);

		[DispId(3)]
		int Blue { get; set; }

		[DispId(2)]
		int Green { get; set; }

		[DispId(1)]
		int Red { get; set; }

		[DispId(11)]
		ColorIntensityBalanceCommandData Empty { get; }
	}
#endif

	[Guid("01651132-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrIntnstyBalanceCmdData"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorIntensityBalanceCommandData : RalteRex.ObjectSafety, IColorIntensityBalanceCommandData 
	{
		private LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData _theObject;

		public ColorIntensityBalanceCommandData()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData();
		}

		/// <summary>
		/// Wraps a library data object by reference. A value of another type throws on the cast.
		/// </summary>
		internal ColorIntensityBalanceCommandData(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)value;
			}
		}

		void IColorIntensityBalanceCommandData.Ctor(int red, int green, int blue)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData(red, green, blue);
		}
		
		int IColorIntensityBalanceCommandData.Blue
		{
			get
			{
				return _theObject.Blue;
			}
			set 
			{
				_theObject.Blue = value;
			}
		}

		int IColorIntensityBalanceCommandData.Green
		{
			get
			{
				return _theObject.Green;
			}
			set 
			{
				_theObject.Green = value;
			}
		}

		int IColorIntensityBalanceCommandData.Red
		{
			get
			{
				return _theObject.Red;
			}
			set 
			{
				_theObject.Red = value;
			}
		}

		/// <summary>
		/// Each read wraps the library's static Empty value in a new wrapper. Edits through that
		/// wrapper act on the shared value.
		/// </summary>
		ColorIntensityBalanceCommandData IColorIntensityBalanceCommandData.Empty
		{
			get
			{
				return new ColorIntensityBalanceCommandData(LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData.Empty);
			}
		}

	}
}
