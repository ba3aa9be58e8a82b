namespace Leadtools.MedicalViewer {
  using System.Windows.Forms;

  using Leadtools;
  using Leadtools.ImageProcessing;
  using Leadtools.Medical3D;

  /// <summary>
  /// Defines the MedicalViewerReferenceLine object that is used to contain properties of the reference lines or cut plane lines
  /// </summary>
  /// <remarks>
  /// The MedicalViewerReferenceLine object supports two properties, called <see cref="MedicalViewerPoint">X</see>
  /// and <see cref="MedicalViewerPoint">Y</see>, which enable you to determine the reference line posion. The MedicalViewerReferenceLine can be
  /// imagined as a tool for creating lines which can be drawn on the main viewer's image that is helping in locating the 
  /// position of this image in its linked viewers images.
  /// </remarks>
  /// <seealso cref="MedicalViewerCell"/>
  /// <seealso cref="MedicalViewerReferenceLineProperties"/>
  public class MedicalViewerReferenceLine {

    #region Member variables
    // Back reference to the viewer object that contains this cell
    internal MedicalViewer _parentViewer;
    /// <summary>
    /// Back reference to the cell that owns this line.
    /// </summary>
    internal MedicalViewerCell _parentCell;

    internal MedicalViewerPoint _point1;
    internal MedicalViewerPoint _point2;
    /// <summary>
    /// Line kind; the cut plane subclass sets it to Generator.
    /// </summary>
    internal MedicalViewerReferenceLineType _type;
    #endregion

    #region Constructorse
    public MedicalViewerReferenceLine( MedicalViewerPoint point1, MedicalViewerPoint point2 ) {
      _point1 = point1;
      _point2 = point2;
    }

    /// <summary>
    /// Both end points start at (0, 0).
    /// </summary>
    public MedicalViewerReferenceLine() {
      _point1 = new MedicalViewerPoint( 0, 0 );
      _point2 = new MedicalViewerPoint( 0, 0 );
    }

    #endregion



  }
}
