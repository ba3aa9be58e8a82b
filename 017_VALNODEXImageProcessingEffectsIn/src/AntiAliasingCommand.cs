/*
 * Wraps the Leadtools anti-aliasing command for COM clients. The parameterless constructor gives a
 * default inner command, and Ctor replaces it using a threshold, a dimension and a filter type.
 * The Threshold, Dimension and Filter properties read and write that inner command directly. The
 * filter travels as this namespace's AntiAliasingCommandType and is cast by value to the Leadtools
 * enum of the same name.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("0165119B-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.AntiAliasingCmd")]
   [ComVisible(true)]
    public class AntiAliasingCommand : ObjectSafety, IAntiAliasingCommand
    {
		Leadtools.ImageProcessing.Effects.AntiAliasingCommand _theObject;

        public AntiAliasingCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.AntiAliasingCommand();
        }

        internal AntiAliasingCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.AntiAliasingCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.AntiAliasingCommand) value;
            }
        }

		#region IAntiAliasingCommand Members

		/// <summary>
		/// COM creation runs only the parameterless constructor, so this is how a client supplies
		/// constructor arguments. It replaces the inner command, and any properties set earlier are
		/// lost.
		/// </summary>
		void IAntiAliasingCommand.Ctor(int threshold, 
						int dimension, 
						AntiAliasingCommandType filter)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.AntiAliasingCommand(threshold, dimension, (Leadtools.ImageProcessing.Effects.AntiAliasingCommandType)filter);
		}

		/// <summary>
		/// The local and Leadtools AntiAliasingCommandType enums are cast by value in both
		/// directions, and no check is made that a value is defined.
		/// </summary>
		AntiAliasingCommandType IAntiAliasingCommand.Filter
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.AntiAliasingCommandType)_theObject.Filter;
			}
			set
			{
				_theObject.Filter = (Leadtools.ImageProcessing.Effects.AntiAliasingCommandType)value;
			}
		}

		int IAntiAliasingCommand.Dimension
		{
			get
			{
				return _theObject.Dimension;
			}
			set
			{
				_theObject.Dimension = value;
			}
		}

		int IAntiAliasingCommand.Threshold
		{
			get
			{
				return _theObject.Threshold;
			}
			set
			{
				_theObject.Threshold = value;
			}
		}

		string IAntiAliasingCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IAntiAliasingCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
