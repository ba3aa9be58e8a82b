using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for the channel mixer. It holds one factor object for each output channel.
	/// </summary>
	[Guid("01651130-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IChannelMixerCommand {
		void Ctor(ChannelMixerCommandFactor redFactor, ChannelMixerCommandFactor greenFactor, ChannelMixerCommandFactor blueFactor);

		[DispId(1)]
		ChannelMixerCommandFactor BlueFactor { get; set; }

		[DispId(2)]
		ChannelMixerCommandFactor GreenFactor { get; set; }

		[DispId(3)]
		ChannelMixerCommandFactor RedFactor { get; set; }

		[DispId(22)]
		string ToString();

		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("01651130-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ChannelMixerCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ChannelMixerCommand : RalteRex.ObjectSafety, IChannelMixerCommand 
	{
		private LeadtoolsImageProcessingColor.ChannelMixerCommand _theObject;

		public ChannelMixerCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ChannelMixerCommand();
		}

		internal ChannelMixerCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ChannelMixerCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ChannelMixerCommand)value;
			}
		}

		/// <summary>
		/// A null factor is passed through as null rather than unwrapped. What the library does
		/// with a null factor is left to it.
		/// </summary>
		void IChannelMixerCommand.Ctor(ChannelMixerCommandFactor redFactor, ChannelMixerCommandFactor greenFactor, ChannelMixerCommandFactor blueFactor)
		{
			_theObject = new LeadtoolsImageProcessingColor.ChannelMixerCommand((redFactor == null) ? null : (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)redFactor.TheObject, (greenFactor == null) ? null : (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)greenFactor.TheObject, (blueFactor == null) ? null : (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)blueFactor.TheObject);
		}
		
		ChannelMixerCommandFactor IChannelMixerCommand.BlueFactor
		{
			// Returns null instead of wrapping null, so script callers can test for Nothing.
			get
			{
				if(_theObject.BlueFactor == null)
					return null;
				
				return new ChannelMixerCommandFactor(_theObject.BlueFactor);
			}
			// The setter stores the caller's underlying factor by reference. Changing that factor
			// later also changes this command.
			set 
			{
				_theObject.BlueFactor = (value == null) ? null : (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)value.TheObject;
			}
		}

		ChannelMixerCommandFactor IChannelMixerCommand.GreenFactor
		{
			get
			{
				if(_theObject.GreenFactor == null)
					return null;
				
				return new ChannelMixerCommandFactor(_theObject.GreenFactor);
			}
			set 
			{
				_theObject.GreenFactor = (value == null) ? null : (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)value.TheObject;
			}
		}

		ChannelMixerCommandFactor IChannelMixerCommand.RedFactor
		{
			get
			{
				if(_theObject.RedFactor == null)
					return null;
				
				return new ChannelMixerCommandFactor(_theObject.RedFactor);
			}
			set 
			{
				_theObject.RedFactor = (value == null) ? null : (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)value.TheObject;
			}
		}

		string IChannelMixerCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IChannelMixerCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
