/*
 * Sets up a viewer cell around a Medical3DContainer that both constructors create empty. The image
 * constructor also adds one 3D object built from the image and enables its window-level
 * properties. Disposing the cell releases the container through PrivateUtilities.CallDispose.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.Medical3D;

namespace Leadtools.MedicalViewer
{
	public class MedicalViewer3DCell : MedicalViewerCell, IDisposable
	{
		public MedicalViewer3DCell(RasterImage image):base()
		{
			InitializeThisShit(image);
			_container.Objects.Add(new Medical3DObject(image));
			// Index 0 is the object added on the line above, because InitializeThisShit has just
			// replaced the container with a new one.
			_container.Objects[0].WindowLevelProperties.Enabled = true;
		}

		public MedicalViewer3DCell()
			: base()
		{
			InitializeThisShit(null);
		}

		private Medical3DContainer _container;
		public Medical3DContainer Container
		{
			get
			{
				return _container;
			}
			internal set
			{
				_container = value;
			}
		}

		// code wherein the ctors had the same code as each other
		internal void InitializeThisShit(RasterImage image)
		{
			_container = new Medical3DContainer(true);
			FitImageToCell = false;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeContainer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize((this));
		}

		private void DisposeContainer()
		{
			PrivateUtilities.CallDispose(_container);
		}
	}
}
