namespace Leadtools.MedicalViewer {
  using System.Windows.Forms;

  using Leadtools;
  using Leadtools.ImageProcessing;
  using Leadtools.Medical3D;

  /// <summary>
  /// Defines the MedicalViewerImageInformation object that is used to contain the current image information to any image that is loaded
  /// in the viewer control
  /// </summary>
  /// <remarks>
  /// The MedicalViewerImageInformation object supports four properties of integer type, called <see cref="MedicalViewerImageInformation.XResolution">XResolution</see>,
  /// <see cref="MedicalViewerImageInformation.YResolution">YResolution</see>, <see cref="MedicalViewerImageInformation.ImageWidth">ImageWidth</see> and
  /// <see cref="MedicalViewerImageInformation.ImageHeight">ImageHeight</see>. You can read from the properties when you want to verify if the new
  /// images insertion will occur or not depending on the structure of the new image
  /// </remarks>
  /// <seealso cref="MedicalViewerCell"/>
  /// <seealso cref="MedicalViewerVirtualImage"/>
  public class MedicalViewerImageInformation {
    private int _xResolution;
    private int _yResolution;
    private int _imageWidth;
    private int _imageHeight;
    /// <summary>
    /// Values are stored as given; no range is checked.
    /// </summary>
    public MedicalViewerImageInformation( int xResolution, int yResolution, int imageWidth, int imageHeight ) {
      _xResolution = xResolution;
      _yResolution = yResolution;
      _imageWidth = imageWidth;
      _imageHeight = imageHeight;
    }

    public MedicalViewerImageInformation() {
      _xResolution = 0;
      _yResolution = 0;
      _imageWidth = 0;
      _imageHeight = 0;
    }

    public int XResolution {
      get {
        return _xResolution;
      }
      set {
        _xResolution = value;
      }
    }

    public int YResolution {
      get {
        return _yResolution;
      }
      set {
        _yResolution = value;
      }
    }

    public int ImageWidth {
      get {
        return _imageWidth;
      }
      set {
        _imageWidth = value;
      }
    }

    public int ImageHeight {
      get {
        return _imageHeight;
      }
      set {
        _imageHeight = value;
      }
    }
  }
}
