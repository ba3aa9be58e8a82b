namespace Leadtools.MedicalViewer {
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Leadtools;
  using Leadtools.ImageProcessing;
  using Leadtools.Medical3D;

  /// <summary>
  /// Defines a virtual image object that is used to contain the virtual image and the virtual image properties
  /// </summary>
  /// <remarks>
  /// The MedicalViewerVirtualImage object has one property, called <see cref="MedicalViewerCell.VirtualImage">VirtualImage</see>,
  /// which enables you to get or set this virtual image object into the cell object. Once you have the virtual image object you can get the virtual image 
  /// from its <see cref="MedicalViewerVirtualImage.Image">Image</see> property. Also, you can determine whether MedicalViewerVirtualImage contains
  /// an actual image by testing its <see cref="MedicalViewerVirtualImage.ImageExist">ImageExist</see> property. The MedicalViewerVirtualImage object also
  /// provides <see cref="MedicalViewerVirtualImage.Region">Region</see> and <see cref="MedicalViewerVirtualImage.HasRegion">HasRegion</see> properties, which enable you
  /// to set the virtual image to be shown in the established region with any shape.        
  /// </remarks>
  /// <seealso cref="MedicalViewerCell"/>
  /// <seealso cref="MedicalViewerImageInformation"/>
  public class MedicalViewerVirtualImage {

    #region Member variables

    // Back reference to the cell object that contains this virtual image
    private MedicalViewerCell _parent = null;

    #endregion

    #region Constructors
    /// <summary>
    /// Only this constructor binds the object to a cell; one made with the public constructor
    /// throws from ImageExist and HasRegion.
    /// </summary>
    internal MedicalViewerVirtualImage( MedicalViewerCell parent ) {
      _parent = parent;
    }

    public MedicalViewerVirtualImage() {
    }
    #endregion

    /// <summary>
    /// True when the native container reports an actual page for this virtual index, that is,
    /// anything but -1.
    /// </summary>
    public bool ImageExist {
      get {
        bool retVal;
        if ( _parent != null ) {
          int virtualIndex = _parent.VirtualImage.IndexOf( this );
          MedicalViewer viewer = _parent.ParentViewer;
          int indexOfCell = viewer.Cells.IndexOf( _parent );
          unsafe {
            int pageNumber = C_API.GetActualPageNumber( viewer.hContainer.ToPointer(), indexOfCell, virtualIndex );
            if ( pageNumber == -1 ) {
              retVal = false;
            }
            else {
              retVal = true;
            }
          }
        }
        else {
          throw new Exception( "This virtual image doesn't belong to any cell" );
        }
        return retVal;
      }
    }

    /// <summary>
    /// True when the native container reports a non-zero region value for this virtual image.
    /// </summary>
    public bool HasRegion {
      get {
        if ( _parent != null ) {
          int virtualIndex = _parent.VirtualImage.IndexOf( this );
          MedicalViewer viewer = _parent.ParentViewer;
          int indexOfCell = viewer.Cells.IndexOf( _parent );
          unsafe {
            int val = C_API.IsRegionExist( viewer.hContainer.ToPointer(), indexOfCell, virtualIndex );
            if ( val != 0 )
              return true;
            return false;
          }
        }
        else {
          throw new Exception( "This virtual image doesn't belong to any cell" );
        }
      }
    }
  }
}
