/*
 * Wraps the Leadtools binary filter command for COM, keeping one inner command whose Matrix,
 * Maximum and read-only Dimension are exposed. Ctor(bool) rebuilds the inner command from the
 * maximum flag and the current inner Matrix. Ctor(predefined) rebuilds it from a predefined filter
 * choice. Because Ctor(bool) reuses the inner Matrix, MatrixCount should be set before that call,
 * not after.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("0165119D-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.BinaryFilterCmd")]
   [ComVisible(true)]
    public class BinaryFilterCommand : ObjectSafety, IBinaryFilterCommand
    {
		Leadtools.ImageProcessing.Effects.BinaryFilterCommand _theObject;

        public BinaryFilterCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.BinaryFilterCommand();
        }

        internal BinaryFilterCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.BinaryFilterCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.BinaryFilterCommand) value;
            }
        }

		#region IBinaryFilterCommand Members

		/// <summary>
		/// Reads _theObject.Matrix before replacing _theObject, so the matrix held by the current
		/// inner command carries into the new one and only Maximum changes.
		/// </summary>
		void IBinaryFilterCommand.Ctor(bool maximum)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.BinaryFilterCommand(maximum, _theObject.Matrix);
		}

		void IBinaryFilterCommand.Ctor(BinaryFilterCommandPredefined predefined)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.BinaryFilterCommand((Leadtools.ImageProcessing.Effects.BinaryFilterCommandPredefined)predefined);
		}

        IInt32IndexProperty IBinaryFilterCommand.Matrix
        {
            get
            {
                return new Int32IndexProperty(_theObject.Matrix);
            }
        }

		int IBinaryFilterCommand.Dimension
		{
			get
			{
				return _theObject.Dimension;
			}
		}

		bool IBinaryFilterCommand.Maximum
		{
			get
			{
				return _theObject.Maximum;
			}
			set
			{
				_theObject.Maximum = value;
			}
        }

		string IBinaryFilterCommand.ToString()
		{
			return _theObject.ToString();
		}

        /// <summary>
        /// Setting replaces the inner Matrix with a new zero-filled array of that length, dropping
        /// all existing values. A negative count makes the array allocation throw
        /// OverflowException.
        /// </summary>
        int IBinaryFilterCommand.MatrixCount
        {
            get { return _theObject.Matrix.Length; }
            set 
            {
                _theObject.Matrix = new int[value];
            }
        }

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IBinaryFilterCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
