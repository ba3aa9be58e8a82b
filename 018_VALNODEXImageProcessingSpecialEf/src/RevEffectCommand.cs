/*
 * Exposes a rev effect to COM by forwarding LineSpace and MaximumHeight to one held Leadtools
 * RevEffectCommand. Those two ints, held inside that instance, are the whole state. RasterCommand
 * hands the current instance to FendeNo.RasterCommand.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511EA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.RevEffectCmd")]
	[ComVisible(true)]
	public class RevEffectCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IRevEffectCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.RevEffectCommand _theObject;
		public RevEffectCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RevEffectCommand();
		}

		internal RevEffectCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.RevEffectCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.RevEffectCommand) value ; }
		}

		#region IRevEffectCommand Members

		/// <summary>
		/// lineSpace comes first and maximumHeight second. Both are ints, so swapping them compiles
		/// but exchanges the settings. The previous instance is replaced, dropping its values.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IRevEffectCommand.Ctor(int lineSpace, int maximumHeight)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RevEffectCommand(lineSpace, maximumHeight);
		}

		/// <summary>
		/// A straight pass-through with no range check in this wrapper.
		/// </summary>
		int VALNODEXImageProcessingSpecialEffectsInterop.IRevEffectCommand.MaximumHeight
		{
			get
			{
				return _theObject.MaximumHeight;
			}
			set
			{
				_theObject.MaximumHeight = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IRevEffectCommand.LineSpace
		{
			get
			{
				return _theObject.LineSpace;
			}
			set
			{
				_theObject.LineSpace = value;
			}
		}

		/// <summary>
		/// Reached only through IRevEffectCommand; calling ToString on a class reference does not
		/// call it.
		/// </summary>
		String VALNODEXImageProcessingSpecialEffectsInterop.IRevEffectCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IRevEffectCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
