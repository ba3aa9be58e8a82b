using System;
using System.Drawing;
using System.Windows.Forms;
using Leadtools.Internal;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// The medical viewer control: a grid of Rows x Columns cells, each shown in its own child window. The cell states
   /// (selection, freeze, animation) live in the display container that hContainer names; the images are painted with GDI+.
   /// </summary>
   public partial class MedicalViewer : Control
   {
      internal IntPtr hContainer;
      private MedicalViewerCellCollection<MedicalViewerCell> _cells;
      private int _rows;
      private int _columns;
      private Timer _animationTimer;

      public event EventHandler<MedicalViewerDeleteEventArgs> DeleteCell;
      public event EventHandler<MedicalViewerDeleteEventArgs> DeleteAnnotation;

      public MedicalViewer()
         : this(2, 2)
      {
      }

      public unsafe MedicalViewer(int rows, int columns)
      {
         _rows = rows;
         _columns = columns;
         BackColor = Color.Black;
         hContainer = DispContainerExports.L_DispContainerCreate();
         DispContainerExports.Get(hContainer.ToPointer()).Changed += delegate { ContainerChanged(); };
         _cells = new MedicalViewerCellCollection<MedicalViewerCell>();
         _cells.SetCellsCollectionParent(this);
      }

      public MedicalViewerCellCollection<MedicalViewerCell> Cells
      {
         get { return _cells; }
      }

      public int Rows
      {
         get { return _rows; }
         set { _rows = Math.Max(1, value); LayoutCells(); }
      }

      public int Columns
      {
         get { return _columns; }
         set { _columns = Math.Max(1, value); LayoutCells(); }
      }

      internal void raise_DeleteCell(object sender, MedicalViewerDeleteEventArgs e)
      {
         if (DeleteCell != null)
            DeleteCell(sender, e);
      }

      internal void raise_DeleteAnnotation(object sender, MedicalViewerDeleteEventArgs e)
      {
         if (DeleteAnnotation != null)
            DeleteAnnotation(sender, e);
      }

      /// <summary>
      /// Places the cell windows in the grid: cell i goes to row i / Columns, column i % Columns; cells past the grid are hidden.
      /// </summary>
      internal void LayoutCells()
      {
         int width = ClientSize.Width / _columns;
         int height = ClientSize.Height / _rows;
         for (int i = 0; i < _cells.Count; i++)
         {
            WindowCell window = _cells[i]._window;
            if (window == null)
               continue;
            window.Bounds = new Rectangle((i % _columns) * width, (i / _columns) * height, width, height);
            window.Visible = i < _rows * _columns;
         }
         InvalidateCells();
      }

      private void InvalidateCells()
      {
         foreach (MedicalViewerCell cell in _cells)
            if (cell._window != null)
               cell._window.Invalidate();
      }

      // The frame timer runs while a cell of the container is animated.
      private unsafe void ContainerChanged()
      {
         if (_animationTimer == null)
         {
            _animationTimer = new Timer();
            _animationTimer.Interval = 100;
            _animationTimer.Tick += delegate { AnimateCells(); };
         }
         _animationTimer.Enabled = DispContainerExports.Get(hContainer.ToPointer()).Cells.Exists(cell => cell.Animated);
         InvalidateCells();
      }

      private void AnimateCells()
      {
         foreach (MedicalViewerCell cell in _cells)
            if (cell.Image != null && cell.Image.PageCount > 1 && cell.Animation.Animated)
               cell.NextFrame();
      }

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         LayoutCells();
      }

      protected override unsafe void Dispose(bool disposing)
      {
         if (disposing && hContainer != IntPtr.Zero)
         {
            if (_animationTimer != null)
               _animationTimer.Dispose();
            DispContainerExports.L_DispContainerDestroy(hContainer.ToPointer());
            hContainer = IntPtr.Zero;
         }
         base.Dispose(disposing);
      }
   }
}
