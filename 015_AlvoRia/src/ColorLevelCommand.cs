using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for color levels: master, red, green and blue data selected by flags.
	/// </summary>
	[Guid("01651135-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IColorLevelCommand {
		/// <summary>
		/// Full form: each null data argument is forwarded as null. Flags are cast between the
		/// enums with the same numeric value, so both enums must keep matching values.
		/// </summary>
		void Ctor(ColorLevelCommandData master, ColorLevelCommandData red, ColorLevelCommandData green, ColorLevelCommandData blue, ColorLevelCommandFlags flags);

		/// <summary>
		/// Flags-only form. It builds the command from the flags alone and does not use the data
		/// wrappers.
		/// </summary>
		void Ctor(ColorLevelCommandFlags flags);

		[DispId(5)]
		ColorLevelCommandFlags Flags { get; set; }

		[DispId(4)]
		ColorLevelCommandData Blue { get; set; }

		[DispId(3)]
		ColorLevelCommandData Green { get; set; }

		[DispId(2)]
		ColorLevelCommandData Red { get; set; }

		[DispId(1)]
		ColorLevelCommandData Master { get; set; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651135-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ClrLevelCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ColorLevelCommand : RalteRex.ObjectSafety, IColorLevelCommand 
	{
		private LeadtoolsImageProcessingColor.ColorLevelCommand _theObject;

		public ColorLevelCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorLevelCommand();
		}

		internal ColorLevelCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ColorLevelCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ColorLevelCommand)value;
			}
		}

		void IColorLevelCommand.Ctor(ColorLevelCommandData master, ColorLevelCommandData red, ColorLevelCommandData green, ColorLevelCommandData blue, ColorLevelCommandFlags flags)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorLevelCommand((master == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)master.TheObject, (red == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)red.TheObject, (green == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)green.TheObject, (blue == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)blue.TheObject, (LeadtoolsImageProcessingColor.ColorLevelCommandFlags)flags);
		}

		/// <summary>
		/// COM dispatches this overload through the interface, because a class constructor cannot
		/// take arguments over COM.
		/// </summary>
		void IColorLevelCommand.Ctor(ColorLevelCommandFlags flags)
		{
			_theObject = new LeadtoolsImageProcessingColor.ColorLevelCommand((LeadtoolsImageProcessingColor.ColorLevelCommandFlags)flags);
		}
		
		/// <summary>
		/// Flags cross the boundary by numeric cast. Values that exist in only one enum pass
		/// through without any check.
		/// </summary>
		ColorLevelCommandFlags IColorLevelCommand.Flags
		{
			get
			{
				return (ColorLevelCommandFlags)_theObject.Flags;
			}
			set 
			{
				_theObject.Flags = (LeadtoolsImageProcessingColor.ColorLevelCommandFlags)value;
			}
		}

		/// <summary>
		/// No null check: a null library value comes back as a wrapper around null.
		/// </summary>
		ColorLevelCommandData IColorLevelCommand.Blue
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Blue);
			}
			set 
			{
				// Stores the caller's underlying data by reference, so one data object can be
				// shared by several channels.
				_theObject.Blue = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)value.TheObject;
			}
		}

		ColorLevelCommandData IColorLevelCommand.Green
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Green);
			}
			set 
			{
				_theObject.Green = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)value.TheObject;
			}
		}

		ColorLevelCommandData IColorLevelCommand.Red
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Red);
			}
			set 
			{
				_theObject.Red = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)value.TheObject;
			}
		}

		ColorLevelCommandData IColorLevelCommand.Master
		{
			get
			{
				return new ColorLevelCommandData(_theObject.Master);
			}
			set 
			{
				_theObject.Master = (value == null) ? null : (LeadtoolsImageProcessingColor.ColorLevelCommandData)value.TheObject;
			}
		}

		string IColorLevelCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand  IColorLevelCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
