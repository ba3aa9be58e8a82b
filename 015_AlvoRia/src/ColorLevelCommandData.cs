using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for one channel's levels mapping: the input range, the output range and gamma.
	/// </summary>
	[Guid("01651134-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorLevelCommandData {
		/// <summary>
		/// Argument order is minimum input, maximum input, minimum output, maximum output, gamma.
		/// It must match the library constructor.
		/// </summary>
		void Ctor(int minimumInput, int maximumInput, int minimumOutput, int maximumOutput, int gamma);

		[DispId(5)]
		int Gamma { get; set; }

		[DispId(4)]
		int MaximumOutput { get; set; }

		[DispId(3)]
		int MinimumOutput { get; set; }

		[DispId(2)]
		int MaximumInput { get; set; }

		[DispId(1)]
		int MinimumInput { get; set; }
	}
#endif

	[Guid("01651134-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrLevelCmdData"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorLevelCommandData : RalteRex.ObjectSafety, IColorLevelCommandData 
	{
		private LeadtoolsImageProcessingColor.ColorLevelCommandData _theObject;

		public ColorLevelCommandData()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorLevelCommandData();
		}

		/// <summary>
		/// Wraps an existing library levels object by reference, so edits through this wrapper
		/// change the command that owns it.
		/// </summary>
		internal ColorLevelCommandData(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorLevelCommandData)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorLevelCommandData)value;
			}
		}

		void IColorLevelCommandData.Ctor(int minimumInput, int maximumInput, int minimumOutput, int maximumOutput, int gamma)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorLevelCommandData(minimumInput, maximumInput, minimumOutput, maximumOutput, gamma);
		}
		
		/// <summary>
		/// Passed through unchanged. Any range or scaling rules belong to the library.
		/// </summary>
		int IColorLevelCommandData.Gamma
		{
			get
			{
				return _theObject.Gamma;
			}
			set 
			{
				_theObject.Gamma = value;
			}
		}

		int IColorLevelCommandData.MaximumOutput
		{
			get
			{
				return _theObject.MaximumOutput;
			}
			set 
			{
				_theObject.MaximumOutput = value;
			}
		}

		int IColorLevelCommandData.MinimumOutput
		{
			get
			{
				return _theObject.MinimumOutput;
			}
			set 
			{
				_theObject.MinimumOutput = value;
			}
		}

		int IColorLevelCommandData.MaximumInput
		{
			get
			{
				return _theObject.MaximumInput;
			}
			set 
			{
				_theObject.MaximumInput = value;
			}
		}

		int IColorLevelCommandData.MinimumInput
		{
			get
			{
				return _theObject.MinimumInput;
			}
			set 
			{
				_theObject.MinimumInput = value;
			}
		}

	}
}
