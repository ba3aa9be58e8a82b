/*
 * Hosts a viewer's cells in a native child window of class "LEADCell32", parented to the owning
 * viewer's handle. Arrow keys are claimed as input keys. On Delete, the selected cells are split
 * into cell deletes and annotation deletes, and the viewer's delete events are raised. Cells are
 * then removed only if the cell event's arguments allow it.
 */
namespace Leadtools.MedicalViewer {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.Windows.Forms;
  using Leadtools;
  using Leadtools.Medical3D;
  internal class WindowCell : Control {
    #region code
    internal MedicalViewer _parent;

    protected override CreateParams CreateParams {
      get {
        CreateParams cp = null;

        cp = base.CreateParams;

        // The class name check keeps the parent and style from being applied again when the base
        // already reports the custom class.
        // The base constructor asks for CreateParams before _parent is set: no parent window yet then.
        if ( cp.ClassName != "LEADCell32" && _parent != null ) {
          IntPtr hWnd = _parent.Handle;

          cp.Parent = hWnd;

          cp.ClassName = "LEADCell32";

          cp.Style = cp.Style | 0x40000000; // WS_CHILD
        }

        return cp;
      }
    }

    /// <summary>
    /// The flag lets the finally block dispose the half-built control if setting up the parent or
    /// style throws.
    /// </summary>
    public WindowCell( MedicalViewer parent ) {
      bool success = false;
      try {
        _parent = parent;
        SetStyle( ControlStyles.UserPaint, false );
        success = true;
      }
      finally {
        if ( !success ) {
          base.Dispose( true );
        }
      }
    }
    
    protected override void OnKeyDown( KeyEventArgs e ) {
      ArrayList deleteCell = null;
      ArrayList deleteAnnotation = null;
      try {
        int i;
        deleteAnnotation = new ArrayList();
        deleteCell = new ArrayList();
        // First pass: a selected cell with no selected annotation (type None) is queued for
        // whole-cell deletion; otherwise only its annotation is queued.
        if ( e.KeyCode == Keys.Delete ) {
          for ( i = 0; i < _parent.Cells.Count; i++ ) {
            if ( _parent.Cells[i].Selected ) {
              MedicalViewerAnnotationAttributes selectType = ( (MedicalViewerCell)_parent.Cells[i] ).GetSelectedAnnotationAttributes(); 
              if ( selectType.Type == MedicalViewerActionType.None ) {
                deleteCell.Add( i );
              }
              else {
                deleteAnnotation.Add( i );
              }
            }
          }

          int count = 0;

          // count.GetType() is typeof(int), so ToArray yields the int[] the cast needs. For
          // example, selected cells 1 and 3 with no annotations give CellIndexes {1, 3}.
          MedicalViewerDeleteEventArgs cellArgs = new MedicalViewerDeleteEventArgs( (int[])deleteCell.ToArray( count.GetType()) );
          MedicalViewerDeleteEventArgs annotationsArgs = new MedicalViewerDeleteEventArgs( (int[])deleteAnnotation.ToArray( count.GetType() ) );
          // Each event is raised only when it has indexes, so handlers can set Delete before the
          // second pass reads it.
          if ( cellArgs.CellIndexes.Length > 0 ) {
            _parent.raise_DeleteCell( _parent, cellArgs );
          }
          if ( annotationsArgs.CellIndexes.Length > 0 ) {
            _parent.raise_DeleteAnnotation( _parent, annotationsArgs );
          }

          bool deleteAn = false;

          // Second pass rescans the live collection: a cell with an image, virtual image or 3D
          // type qualifies only with no selected annotation, and any other cell qualifies.
          for ( i = 0; i < _parent.Cells.Count; i++ ) {
            if ( _parent.Cells[i].Selected ) {
              deleteAn = false;
              if ( _parent.Cells[i].Image != null || _parent.Cells[i].VirtualImage != null || _parent.Cells[i].GetType() == typeof( MedicalViewer3DCell ) ) {
                MedicalViewerAnnotationAttributes selectType = ( (MedicalViewerCell)_parent.Cells[i] ).GetSelectedAnnotationAttributes();
                if ( selectType.Type == MedicalViewerActionType.None ) {
                  deleteAn = true;
                }
              }
              else {
                deleteAn = true;
              }
              if ( deleteAn ) {
                if ( cellArgs.Delete ) {
                  _parent.Cells.Remove( _parent.Cells[i] );
                  // Removing a cell shifts later cells down one slot, so i steps back to visit the
                  // cell that moved into i.
                  i--;
                }
                else {
                  // A veto marks the key as handled instead of removing the cell.
                  e.Handled = true;
                }
              }
            }
          }

          if ( !annotationsArgs.Delete ) {
            e.Handled = true;
          }

        }
      }
      finally {
      }
    }

    protected override bool IsInputKey( Keys keyData ) {
      try {
        // Returning true delivers arrow keys to OnKeyDown rather than letting them be used for
        // focus navigation.
        switch ( keyData ) {
          case Keys.Left:
          case Keys.Up:
          case Keys.Right:
          case Keys.Down:
            return true;
          default:
            return base.IsInputKey( keyData );
        }
      }
      finally {
      }
    }

    private void InternalFinalize() {
    }

    private void Dispose1() {
      InternalFinalize();
    }

    /// <summary>
    /// Base disposal sits in finally blocks, so it runs even if the local release step throws, and
    /// the disposing flag is passed through unchanged.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if ( disposing ) {
        try {
          Dispose1();
        }
        finally {
          base.Dispose( true );
        }
      }
      else {
        try {
          InternalFinalize();
        }
        finally {
          base.Dispose( false );
        }
      }
    }
    #endregion
  }
}
