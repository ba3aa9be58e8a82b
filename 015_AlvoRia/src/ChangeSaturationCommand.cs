using System;
using System.Runtime.InteropServices;
using LeadtoolsImageProcessingColor = Leadtools.ImageProcessing.Color;

namespace AlvoRia
{
	// Left out of the build: the interface stands twice; the standalone copy in AlvoRia.cs (own GUID, IDispatch) is built.
#if ALVORIA_INLINE_INTERFACES
	/// <summary>
	/// COM contract for the saturation command. The interface and the class share one GUID, so
	/// changing either breaks clients registered against it.
	/// </summary>
	[Guid("0165112E-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IChangeSaturationCommand {
		/// <summary>
		/// COM cannot pass constructor arguments, so this replaces the wrapped command with a new
		/// one built from the given change value.
		/// </summary>
		void Ctor(int change);

		[DispId(1)]
		int Change { get; set; }

		[DispId(22)]
		string ToString();

		/// <summary>
		/// DispId 65534 is kept the same across every command wrapper, so late-bound callers can
		/// fetch the generic command the same way for any of them.
		/// </summary>
		[DispId(65534)]
		FendeNo.IRasterCommand RasterCommand { get; }
	}
#endif

	[Guid("0165112E-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcClr.ChngSatCmd"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class ChangeSaturationCommand : RalteRex.ObjectSafety, IChangeSaturationCommand 
	{
		private LeadtoolsImageProcessingColor.ChangeSaturationCommand _theObject;

		public ChangeSaturationCommand()
		{
			_theObject = new LeadtoolsImageProcessingColor.ChangeSaturationCommand();
		}

		/// <summary>
		/// Used when wrapping an existing library object. A value of another type makes the cast
		/// throw InvalidCastException.
		/// </summary>
		internal ChangeSaturationCommand(object theObject)
		{
			_theObject = (LeadtoolsImageProcessingColor.ChangeSaturationCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (LeadtoolsImageProcessingColor.ChangeSaturationCommand)value;
			}
		}

		void IChangeSaturationCommand.Ctor(int change)
		{
			_theObject = new LeadtoolsImageProcessingColor.ChangeSaturationCommand(change);
		}
		
		int IChangeSaturationCommand.Change
		{
			get
			{
				return _theObject.Change;
			}
			set 
			{
				_theObject.Change = value;
			}
		}

		string IChangeSaturationCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Each read builds a new generic wrapper around the same underlying command, so settings
		/// made later still reach it.
		/// </summary>
		FendeNo.IRasterCommand  IChangeSaturationCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(TheObject);
			}
		}

	}
}
