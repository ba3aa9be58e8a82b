namespace Leadtools.MedicalViewer {
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Leadtools;
  using Leadtools.ImageProcessing;
  using Leadtools.Medical3D;

  /// <summary>
  /// Defines the MedicalViewerReferenceLineProperties object that is used to contain the reference lines or cut plane lines main
  /// properties
  /// </summary>
  /// <remarks>
  /// The MedicalViewerReferenceLineProperties object supports several properties, called <see cref="MedicalViewerReferenceLineProperties.Enabled"/>, 
  /// <see cref="MedicalViewerReferenceLineProperties.Color"/> and <see cref="MedicalViewerReferenceLineProperties.CutPlaneLines"/>, which enable you
  /// to control the general display aspects of the cut plane lines or reference lines. The MedicalViewerReferenceLineProperties object provides the
  /// ability to enable or disable these lines from getting displayed on the linked viewers and gives the user ability to control the general color look
  /// of these lines
  /// </remarks>
  /// <seealso cref="MedicalViewerReferenceLine"/>
  /// <seealso cref="MedicalViewerCutPlaneLine"/>
  /// <seealso cref="MedicalViewerCell.ReferenceLinesProperties"/>
  public class MedicalViewerReferenceLineProperties {

    #region Member Variables
    private Color _color;
    private Boolean _enabled;
    private MedicalViewerCell _parent;
    private MedicalViewerCutPlaneLinesCollection<MedicalViewerCutPlaneLine> _cutPlaneLines;
    #endregion

    #region Constructor
    public MedicalViewerReferenceLineProperties() {
      // With no cell, settings are only stored and never sent to the native container.
      Initalize( null );
    }
    internal MedicalViewerReferenceLineProperties( MedicalViewerCell parent ) {
      Initalize( parent );
    }

    /// <summary>
    /// Defaults are yellow and disabled, with an empty cut plane line collection bound to the same
    /// parent.
    /// </summary>
    internal void Initalize( MedicalViewerCell parent ) {
      _parent = parent;
      _color = Color.Yellow;
      _enabled = false;
      _cutPlaneLines = new MedicalViewerCutPlaneLinesCollection<MedicalViewerCutPlaneLine>();
      _cutPlaneLines.SetCellsCollectionParent( parent );
    }
    #endregion

    public Color Color {
      get {
        return _color;
      }
      set {
        // Important, set this value under the linkable viewer collection
        _color = value;
        if ( _parent != null && _parent._parentViewer != null ) {
          unsafe {
            // The color is packed as red in the low byte, then green, then blue; for example
            // R=255, G=0, B=0 gives 0x0000FF.
            C_API.APISetReferenceColor( _parent._parentViewer.hContainer.ToPointer(), _parent._parentViewer.Cells.IndexOf( _parent ), (uint)( value.R | ( value.G << 8 ) | ( value.B << 16 ) ) );
          }
        }
      }
    }

    public Boolean Enabled {
      get {
        return _enabled;
      }
      set {
        // Important, set this value under the linkable viewer collection
        _enabled = value;
        if ( _parent != null && _parent._parentViewer != null ) {
          unsafe {
            // The native call takes the flag as 1 or 0.
            C_API.APIEnabledReferenceLine( _parent._parentViewer.hContainer.ToPointer(), _parent._parentViewer.Cells.IndexOf( _parent ), value ? 1 : 0 );
          }
        }
      }
    }

    public MedicalViewerCutPlaneLinesCollection<MedicalViewerCutPlaneLine> CutPlaneLines {
      get {
        return _cutPlaneLines;
      }
    }
  }
}
