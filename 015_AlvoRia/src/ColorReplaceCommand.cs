using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for color replacement: hue, saturation and brightness shifts applied to a list
	/// of colors.
	/// </summary>
	[Guid("01651138-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorReplaceCommand {
		void Ctor(int hue, int saturation, int brightness);

		[DispId(45)]
		int Brightness { get; set; }

		[DispId(44)]
		int Saturation { get; set; }

		[DispId(43)]
		int Hue { get; set; }

		[DispId(1)]
		IColorReplaceCommandColorIndexProperty Colors { get; }

		[DispId(2)]
		int ColorsCount { get; set; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651138-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrReplaceCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorReplaceCommand : RalteRex.ObjectSafety, IColorReplaceCommand 
	{
		private LeadtoolsImageProcessingColor.ColorReplaceCommand _theObject;

		public ColorReplaceCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorReplaceCommand();
		}

		internal ColorReplaceCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorReplaceCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorReplaceCommand)value;
			}
		}

		/// <summary>
		/// Reads Colors from the current wrapped command before replacing it, so the color array
		/// set earlier is kept across this call.
		/// </summary>
		void IColorReplaceCommand.Ctor(int hue, int saturation, int brightness)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorReplaceCommand( _theObject.Colors, hue, saturation, brightness);
		}
		
		int IColorReplaceCommand.Brightness
		{
			get
			{
				return _theObject.Brightness;
			}
			set 
			{
				_theObject.Brightness = value;
			}
		}

		int IColorReplaceCommand.Saturation
		{
			get
			{
				return _theObject.Saturation;
			}
			set 
			{
				_theObject.Saturation = value;
			}
		}

		int IColorReplaceCommand.Hue
		{
			get
			{
				return _theObject.Hue;
			}
			set 
			{
				_theObject.Hue = value;
			}
		}

		/// <summary>
		/// The index-property wrapper gives COM clients per-item access to the library's color
		/// array.
		/// </summary>
		IColorReplaceCommandColorIndexProperty IColorReplaceCommand.Colors
		{
			get
			{
				try
				{
					return new ColorReplaceCommandColorIndexProperty(_theObject.Colors);
				}
				catch(ArgumentException e)
				{
					throw new ArgumentException(e.Message);
				}
			}
		}

		int IColorReplaceCommand.ColorsCount
		{
			get
			{
				try
				{
					return _theObject.Colors.Length;
				}
				catch(ArgumentException e)
				{
					throw new ArgumentException(e.Message);
				}
			}
			// Sets the size by allocating a new array with every slot null, which throws away any
			// colors already in it. Fill the slots after setting the count.
			set 
			{
				try
				{
					_theObject.Colors = new LeadtoolsImageProcessingColor.ColorReplaceCommandColor[value];
				}
				catch(ArgumentException e)
				{
					throw new ArgumentException(e.Message);
				}
			}
		}

		string IColorReplaceCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IColorReplaceCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
