/*
 * Holds a double X,Y pair that the reference lines and cut plane lines store as their endpoints.
 */
namespace Leadtools.MedicalViewer {
  using System.Windows.Forms;

  using Leadtools;
  using Leadtools.ImageProcessing;
  using Leadtools.Medical3D;

  /// <summary>
  /// Mutable struct: changing X on a copy read from a property leaves the stored point unchanged.
  /// </summary>
  public struct MedicalViewerPoint {
    #region Member Variable
    private double _x;
    private double _y;
    #endregion

    public MedicalViewerPoint( double x, double y ) {
      _x = x;
      _y = y;
    }

    public double X {
      get {
        return _x;
      }
      set {
        _x = value;
      }
    }

    public double Y {
      get {
        return _y;
      }
      set {
        _y = value;
      }
    }
  }
}
