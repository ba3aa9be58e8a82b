namespace Leadtools.MedicalViewer {
  using System;
  using System.Reflection;
  using System.Windows.Forms;

  using Leadtools;
  using Leadtools.ImageProcessing;
  using Leadtools.Medical3D;

  /// <summary>
  /// This class defines a cut plane line object. Through it's properties you can get or set a cut plane line's prroperties
  /// of a main viewer and all linked viewers
  /// </summary>
  /// <seealso cref="MedicalViewerReferenceLine"/>
  /// <seealso cref="MedicalViewerReferenceLineProperties"/>
  public class MedicalViewerCutPlaneLine : MedicalViewerReferenceLine {

    /// <summary>
    /// Cut plane lines always carry the Generator type, whichever constructor is used.
    /// </summary>
    public MedicalViewerCutPlaneLine( MedicalViewerPoint point1, MedicalViewerPoint point2 )
      : base( point1, point2 ) {
      _type = MedicalViewerReferenceLineType.Generator;
    }
    public MedicalViewerCutPlaneLine()
      : base() {
      _type = MedicalViewerReferenceLineType.Generator;
    }
  }

  /// <summary>
  /// Represents a collection of MedicalViewerCutPlaneLine objects. T must be of type MedicalViewerCutPlaneLine.
  /// </summary>
  /// <seealso cref="MedicalViewerCutPlaneLine"/>
  /// <seealso cref="MedicalViewerReferenceLineProperties"/>
  [DefaultMember( "Item" )]
  public class MedicalViewerCutPlaneLinesCollection<T> : RasterCollection<MedicalViewerCutPlaneLine> where T : MedicalViewerCutPlaneLine {

    #region Member Variables
    /// <summary>
    /// Position of the line being removed, set by RemoveAt and Remove before the base removal fires
    /// OnItemRemoved.
    /// </summary>
    internal int Index;
    internal bool _alreadyCreatedInAPI;
    internal IntPtr hContainer;
    internal MedicalViewerCell _parent;
    #endregion

    /// <summary>
    /// Must be called before any removal or Clear, which read the parent cell and its viewer.
    /// </summary>
    internal void SetCellsCollectionParent( MedicalViewerCell parent ) {
      _parent = parent;
    }

    protected override void OnItemRemoved( RasterCollectionEventArgs<MedicalViewerCutPlaneLine> e ) {
      unsafe {
        // The native call removes the line at Index from this cell; when it returns an index other
        // than -1, the viewer cell at that index is also removed from the managed collection.
        int index = C_API.L_DispContainerRemoveCutPlaneLines( _parent._parentViewer.hContainer.ToPointer(), _parent._parentViewer.Cells.IndexOf( _parent ), Index, 0u );
        if ( index != -1 ) {
          _parent.ParentViewer.Cells.RemoveAt( index );
        }
      }
      base.OnItemRemoved( e );
    }

    public override void RemoveAt( int index ) {
      Index = index;
      base.RemoveAt( index );
    }

    public override void Clear() {
      unsafe {
        // An index of -1 asks the native container to remove every cut plane line of this cell.
        C_API.L_DispContainerRemoveCutPlaneLines( _parent._parentViewer.hContainer.ToPointer(), _parent._parentViewer.Cells.IndexOf( _parent ), -1, 0u );
      }
      base.Clear();
    }

    public override bool Remove( MedicalViewerCutPlaneLine item ) {
      int index = IndexOf( item );
      if ( index == -1 ) {
        base.Remove( item );
      }
      // Index is recorded before the base removal so OnItemRemoved sends the right position.
      Index = index;
      return base.Remove( item );
    }
  }
}
