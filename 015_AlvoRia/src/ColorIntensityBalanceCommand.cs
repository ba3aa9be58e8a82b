using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for intensity balance: shadows, midtone and highlight data plus a luminance
	/// switch.
	/// </summary>
	[Guid("01651133-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorIntensityBalanceCommand {
		void Ctor(ColorIntensityBalanceCommandData shadows, ColorIntensityBalanceCommandData midTone, ColorIntensityBalanceCommandData highLight, bool luminance);

		[DispId(11)]
		bool Luminance { get; set; }

		[DispId(3)]
		ColorIntensityBalanceCommandData HighLight { get; set; }

		[DispId(2)]
		ColorIntensityBalanceCommandData MidTone { get; set; }

		[DispId(1)]
		ColorIntensityBalanceCommandData Shadows { get; set; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651133-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrIntnstyBalanceCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorIntensityBalanceCommand : RalteRex.ObjectSafety, IColorIntensityBalanceCommand 
	{
		private LeadtoolsImageProcessingColor.ColorIntensityBalanceCommand _theObject;

		public ColorIntensityBalanceCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorIntensityBalanceCommand();
		}

		internal ColorIntensityBalanceCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommand)value;
			}
		}

		/// <summary>
		/// Null data arguments are forwarded as null rather than unwrapped. How the library handles
		/// them is up to it.
		/// </summary>
		void IColorIntensityBalanceCommand.Ctor(ColorIntensityBalanceCommandData shadows, ColorIntensityBalanceCommandData midTone, ColorIntensityBalanceCommandData highLight, bool luminance)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorIntensityBalanceCommand(((shadows == null) ? null : (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)shadows.TheObject), (midTone == null) ? null : (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)midTone.TheObject, (highLight == null) ? null : (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)highLight.TheObject, luminance);
		}
		
		bool IColorIntensityBalanceCommand.Luminance
		{
			get
			{
				return _theObject.Luminance;
			}
			set 
			{
				_theObject.Luminance = value;
			}
		}

		/// <summary>
		/// Unlike the channel mixer getters, there is no null check here. If the library holds
		/// null, the result is a wrapper around null, not a null reference.
		/// </summary>
		ColorIntensityBalanceCommandData IColorIntensityBalanceCommand.HighLight
		{
			get
			{
				return new ColorIntensityBalanceCommandData(_theObject.HighLight);
			}
			// The setter keeps a reference to the caller's data object, not a copy. Later edits to
			// it change this command too.
			set 
			{
				_theObject.HighLight = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)value.TheObject;
			}
		}

		ColorIntensityBalanceCommandData IColorIntensityBalanceCommand.MidTone
		{
			get
			{
				return new ColorIntensityBalanceCommandData(_theObject.MidTone);
			}
			set 
			{
				_theObject.MidTone = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)value.TheObject;
			}
		}

		/// <summary>
		/// The data is shared with the command in both directions, because the wrapper holds the
		/// same underlying object.
		/// </summary>
		ColorIntensityBalanceCommandData IColorIntensityBalanceCommand.Shadows
		{
			get
			{
				return new ColorIntensityBalanceCommandData(_theObject.Shadows);
			}
			set 
			{
				_theObject.Shadows = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorIntensityBalanceCommandData)value.TheObject;
			}
		}

		string IColorIntensityBalanceCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Each read gives a new generic wrapper, but it always refers to this same command.
		/// </summary>
		FendeNo.IRasterCommand IColorIntensityBalanceCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
