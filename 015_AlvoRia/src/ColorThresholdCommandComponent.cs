using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for one channel's threshold: the minimum and maximum range plus flags.
	/// </summary>
	[Guid("0165113A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorThresholdCommandComponent {
		/// <summary>
		/// Argument order is minimum, maximum, flags. Flags are cast by their numeric value.
		/// </summary>
		void Ctor(int minimumRange, int maximumRange, ColorThresholdCommandFlags flags);

		[DispId(3)]
		ColorThresholdCommandFlags Flags { get; set; }

		[DispId(2)]
		int MaximumRange { get; set; }

		[DispId(1)]
		int MinimumRange { get; set; }

		[DispId(18)]
		ColorThresholdCommandComponent Default { get; }

		[DispId(19)]
		ColorThresholdCommandComponent Empty { get; }
	}
#endif

	[Guid("0165113A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrThresholdCmdComponent"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorThresholdCommandComponent : RalteRex.ObjectSafety, IColorThresholdCommandComponent 
	{
		private LeadtoolsImageProcessingColor.ColorThresholdCommandComponent _theObject;

		public ColorThresholdCommandComponent()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorThresholdCommandComponent();
		}

		internal ColorThresholdCommandComponent(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorThresholdCommandComponent)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorThresholdCommandComponent)value;
			}
		}

		void IColorThresholdCommandComponent.Ctor(int minimumRange, int maximumRange, ColorThresholdCommandFlags flags)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorThresholdCommandComponent(minimumRange, maximumRange, (LeadtoolsImageProcessingColor.ColorThresholdCommandFlags)flags);
		}
		
		/// <summary>
		/// Values are converted by numeric cast in both directions, and no check is made that the
		/// value is a defined flag.
		/// </summary>
		ColorThresholdCommandFlags IColorThresholdCommandComponent.Flags
		{
			get
			{
				return (ColorThresholdCommandFlags)_theObject.Flags;
			}
			set 
			{
				_theObject.Flags = (LeadtoolsImageProcessingColor.ColorThresholdCommandFlags)value;
			}
		}

		int IColorThresholdCommandComponent.MaximumRange
		{
			get
			{
				return _theObject.MaximumRange;
			}
			set 
			{
				_theObject.MaximumRange = value;
			}
		}

		int IColorThresholdCommandComponent.MinimumRange
		{
			get
			{
				return _theObject.MinimumRange;
			}
			set 
			{
				_theObject.MinimumRange = value;
			}
		}

		/// <summary>
		/// Each read wraps the library's static Default value. Setters on the result change that
		/// shared value.
		/// </summary>
		ColorThresholdCommandComponent IColorThresholdCommandComponent.Default
		{
			get
			{
				return new ColorThresholdCommandComponent(LeadtoolsImageProcessingColor.ColorThresholdCommandComponent.Default);
			}
		}

		/// <summary>
		/// Same as Default, but for the library's static Empty value.
		/// </summary>
		ColorThresholdCommandComponent IColorThresholdCommandComponent.Empty
		{
			get
			{
				return new ColorThresholdCommandComponent(LeadtoolsImageProcessingColor.ColorThresholdCommandComponent.Empty);
			}
		}

	}
}
