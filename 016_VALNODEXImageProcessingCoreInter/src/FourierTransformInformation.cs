/*
 * Wraps a Leadtools FourierTransformInformation for COM clients. It exposes a grid of complex
 * values, which can be read whole through Data or one point at a time through GetDataOf, along
 * with its width, height, raw buffer pointer and size. Ctor builds the library object from an
 * image, and Clone and Empty return new wrappers. Dispose releases the library object but leaves
 * the wrapper in place, so no other member should be used after it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651176-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.FourierTransfInfo")]
    public class FourierTransformInformation : ObjectSafety, IFourierTransformInformation
	{
		private Leadtools.ImageProcessing.Core.FourierTransformInformation _theObject;

		public FourierTransformInformation()
		{
			_theObject = new Leadtools.ImageProcessing.Core.FourierTransformInformation();
		}

		internal FourierTransformInformation(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.FourierTransformInformation)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.FourierTransformInformation)(value);
			}
		}

		void IFourierTransformInformation.Ctor(RalteRex.RasterImage image)
		{
			// A null image is passed to the library as null rather than unwrapped.
			_theObject = new Leadtools.ImageProcessing.Core.FourierTransformInformation(image == null ? null : (Leadtools.RasterImage)(image.TheObject));
		}

		IComplexIndexProperty IFourierTransformInformation.Data
		{
			get
			{
				// Builds a new ComplexIndexProperty over the library's Data array on each read,
				// giving COM indexed access to it.
				return new ComplexIndexProperty(_theObject.Data);
			}
		}

		int IFourierTransformInformation.Height
		{
			get
			{
				return _theObject.Height;
			}
		}

		int IFourierTransformInformation.Width
		{
			get
			{
				return _theObject.Width;
			}
		}

		IntPtr IFourierTransformInformation.DataPointer
		{
			get
			{
				return _theObject.DataPointer;
			}
		}
		int IFourierTransformInformation.DataSize
		{
			get
			{
				return _theObject.DataSize;
			}
		}
		FourierTransformInformation IFourierTransformInformation.Empty
		{
			get
			{
				return new FourierTransformInformation(Leadtools.ImageProcessing.Core.FourierTransformInformation.Empty);
			}
		}

		FourierTransformInformation IFourierTransformInformation.Clone()
		{

			// Clone returns null when the library clone is null, rather than wrapping a null
			// object.
			Leadtools.ImageProcessing.Core.FourierTransformInformation obj = _theObject.Clone();
			if (obj == null)
				return null;

			return new FourierTransformInformation(obj);
		}

		string IFourierTransformInformation.ToString()
		{
			return _theObject.ToString();
		}

		Complex IFourierTransformInformation.GetDataOf(int x, int y)
		{
			// Builds a new Complex wrapper around the library value at (x, y); index checking is
			// left to the library.
			return new Complex(_theObject.GetDataOf(x, y));
		}

		void IFourierTransformInformation.Dispose()
		{
			_theObject.Dispose();
		}

		/// <summary>
		/// Reads Data.Length from the library array on every access, so it tracks whatever array
		/// the library currently holds.
		/// </summary>
		int IFourierTransformInformation.DataCount { get { return _theObject.Data.Length; } }
	}

}
