using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for one row of channel-mixer weights: red, green and blue factors plus a
	/// constant.
	/// </summary>
	[Guid("0165112F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IChannelMixerCommandFactor {
		/// <summary>
		/// Replaces the wrapped factor with a new one, because COM clients cannot call a
		/// constructor that takes arguments.
		/// </summary>
		void Ctor(int red, int green, int blue, int constant);

		[DispId(4)]
		int Constant { get; set; }

		[DispId(3)]
		int Blue { get; set; }

		[DispId(2)]
		int Green { get; set; }

		[DispId(1)]
		int Red { get; set; }

		[DispId(5)]
		ChannelMixerCommandFactor Default { get; }

		[DispId(6)]
		ChannelMixerCommandFactor Empty { get; }
	}
#endif

	[Guid("0165112F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ChannelMixerCmdFact"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ChannelMixerCommandFactor : RalteRex.ObjectSafety, IChannelMixerCommandFactor 
	{
		private LeadtoolsImageProcessingColor.ChannelMixerCommandFactor _theObject;

		public ChannelMixerCommandFactor()
		{
			_theObject = new LeadtoolsImageProcessingColor.ChannelMixerCommandFactor();
		}

		/// <summary>
		/// Wraps an existing library factor without copying it, so changes through this wrapper
		/// reach the owner.
		/// </summary>
		internal ChannelMixerCommandFactor(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ChannelMixerCommandFactor)value;
			}
		}

		void IChannelMixerCommandFactor.Ctor(int red, int green, int blue, int constant)
		{
			_theObject = new LeadtoolsImageProcessingColor.ChannelMixerCommandFactor(red, green, blue, constant);
		}
		
		int IChannelMixerCommandFactor.Constant
		{
			get
			{
				return _theObject.Constant;
			}
			set 
			{
				_theObject.Constant = value;
			}
		}

		int IChannelMixerCommandFactor.Blue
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

		int IChannelMixerCommandFactor.Green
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

		int IChannelMixerCommandFactor.Red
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
		/// Each read returns a new wrapper around the library's static Default value. Setters
		/// called on that wrapper act on that shared value.
		/// </summary>
		ChannelMixerCommandFactor IChannelMixerCommandFactor.Default
		{
			get
			{
				return new ChannelMixerCommandFactor(LeadtoolsImageProcessingColor.ChannelMixerCommandFactor.Default);
			}
		}

		/// <summary>
		/// Wraps the library's static Empty value, so the same sharing applies as for Default.
		/// </summary>
		ChannelMixerCommandFactor IChannelMixerCommandFactor.Empty
		{
			get
			{
				return new ChannelMixerCommandFactor(LeadtoolsImageProcessingColor.ChannelMixerCommandFactor.Empty);
			}
		}

	}
}
