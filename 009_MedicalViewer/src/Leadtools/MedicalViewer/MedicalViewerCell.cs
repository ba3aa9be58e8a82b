/*
 * Each cell shows one image page at a time and paints it into a WindowCell, which is created when
 * the cell is attached to a viewer. While attached, the viewer's display container holds the
 * selection, and the container index is the cell's position in parent.Cells. While detached,
 * _selected holds it instead: AttachToParent pushes it into the container, and DeAttachFromParent
 * reads it back before the container cell is removed. Painting copies the page to a Bitmap,
 * applies the window level to its colour bytes, scales it and draws a frame that shows selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// One cell of the viewer: an image (one frame at a time), its selection in the display container, its animation, its
   /// reference line and the action properties (window level, ...) set on it. Painted into its own WindowCell.
   /// </summary>
   public class MedicalViewerCell
   {
      internal MedicalViewer _parentViewer;
      internal WindowCell _window;
      private RasterImage _image;
      private bool _selected;
      private MedicalViewerAnimation _animation;
      private MedicalViewerReferenceLineProperties _referenceLine;
      /// <summary>
      /// One entry per action type; setting the same type again replaces the earlier properties.
      /// </summary>
      private Dictionary<MedicalViewerActionType, MedicalViewerBaseAction> _actions = new Dictionary<MedicalViewerActionType, MedicalViewerBaseAction>();

      public MedicalViewerCell()
      {
         _animation = new MedicalViewerAnimation();
         _animation._parentCell = this;
         _referenceLine = new MedicalViewerReferenceLineProperties(this);
         FitImageToCell = true;
      }

      public MedicalViewer ParentViewer
      {
         get { return _parentViewer; }
      }

      public RasterImage Image
      {
         get { return _image; }
         set { _image = value; Invalidate(); }
      }

      public RasterCollection<MedicalViewerVirtualImage> VirtualImage { get; set; }

      public bool FitImageToCell { get; set; }

      public MedicalViewerAnimation Animation
      {
         get { return _animation; }
      }

      public MedicalViewerReferenceLineProperties ReferenceLine
      {
         get { return _referenceLine; }
      }

      public unsafe bool Selected
      {
         get
         {
            if (_parentViewer == null)
               return _selected;
            // While attached, the container's state is returned and _selected is ignored.
            return NativeMethods.L_DispContainerIsCellSelected(_parentViewer.hContainer.ToPointer(), (uint)_parentViewer.Cells.IndexOf(this), 0) != 0;
         }
         set
         {
            // Stored even when attached, so a cell that is later detached and reattached still has
            // a value to restore.
            _selected = value;
            if (_parentViewer != null)
               NativeMethods.B_ThrowLTException(NativeMethods.L_DispContainerSelectCell(_parentViewer.hContainer.ToPointer(), _parentViewer.Cells.IndexOf(this), value ? 1 : 0, 0));
         }
      }

      public void SetActionProperties(MedicalViewerActionType actionType, MedicalViewerBaseAction properties)
      {
         _actions[actionType] = properties;
         Invalidate();
      }

      public MedicalViewerBaseAction GetActionProperties(MedicalViewerActionType actionType)
      {
         MedicalViewerBaseAction properties;
         // An action type that was never set yields null, which Paint treats as no window level.
         return _actions.TryGetValue(actionType, out properties) ? properties : null;
      }

      /// <summary>
      /// No annotation engine runs in this build, so no annotation is ever selected: the type is None.
      /// </summary>
      public MedicalViewerAnnotationAttributes GetSelectedAnnotationAttributes()
      {
         return new MedicalViewerAnnotationAttributes();
      }

      /// <summary>
      /// Joins the viewer: the container gets a cell at this cell's index (unless the collection is being rebuilt, Index -1),
      /// and the cell gets its window in the viewer.
      /// </summary>
      internal unsafe void AttachToParent(MedicalViewer parent)
      {
         if (parent == null)
            return;
         _parentViewer = parent;
         _animation._parentViewer = parent;
         // An Index of -1 skips both the container insert and the selection restore.
         if (parent.Cells.Index != -1)
         {
            NativeMethods.L_DispContainerInsertCell(parent.hContainer.ToPointer(), parent.Cells.IndexOf(this), 0);
            // Pushes the remembered selection into the newly inserted container cell through the
            // setter.
            if (_selected)
               Selected = true;
         }
         // After a detach _window is null, so each attachment creates, wires and adds a fresh
         // window.
         if (_window == null)
         {
            _window = new WindowCell(parent);
            _window.Paint += delegate(object sender, PaintEventArgs e) { Paint(e.Graphics, _window.ClientRectangle); };
            _window.MouseDown += delegate { OnClicked(); };
            parent.Controls.Add(_window);
         }
         parent.LayoutCells();
      }

      internal unsafe void DeAttachFromParent()
      {
         MedicalViewer parent = _parentViewer;
         if (parent == null || parent.Cells.Index == -1)
            return;
         // Read before the container cell is removed, so that a later AttachToParent can restore
         // it.
         _selected = Selected;
         NativeMethods.L_DispContainerRemoveCell(parent.hContainer.ToPointer(), parent.Cells.Index, 0, 0);
         if (_window != null)
         {
            parent.Controls.Remove(_window);
            _window.Dispose();
            _window = null;
         }
         _parentViewer = null;
         _animation._parentViewer = null;
         parent.LayoutCells();
      }

      // A click selects this cell alone; with Ctrl held it toggles it.
      private void OnClicked()
      {
         // Without Ctrl, every cell is deselected and this one then ends up selected. With Ctrl,
         // the expression reduces to !Selected, which toggles the cell.
         if ((Control.ModifierKeys & Keys.Control) == 0)
            _parentViewer.Cells.SelectAll(false);
         Selected = !Selected || (Control.ModifierKeys & Keys.Control) == 0;
         _window.Focus();
      }

      internal void NextFrame()
      {
         // Pages are 1-based. With StartFrame 0, FrameCount 3 and PageCount 10: first is 1 and
         // last is min(10, 3), so 3. Page 2 goes to 3, and page 3 wraps to 1. A negative
         // FrameCount runs to the last page, and any page outside the range jumps to first.
         int first = _animation.StartFrame + 1;
         int last = _animation.FrameCount < 0 ? _image.PageCount : Math.Min(_image.PageCount, first + _animation.FrameCount - 1);
         _image.Page = _image.Page < first || _image.Page >= last ? first : _image.Page + 1;
         Invalidate();
      }

      private void Invalidate()
      {
         if (_window != null)
            _window.Invalidate();
      }

      /// <summary>
      /// Draws the current frame, fitted into the cell when FitImageToCell is set, through the cell's window level
      /// (values mapped linearly from center - width / 2 .. center + width / 2 to black .. white), and the selection frame.
      /// </summary>
      internal void Paint(Graphics g, Rectangle rc)
      {
         g.Clear(Color.Black);
         if (_image != null)
         {
            // The window level edits this Bitmap copy, so the RasterImage's pixels stay unchanged.
            using (Bitmap bitmap = new Bitmap(_image.ConvertToGdiPlusImage()))
            {
               MedicalViewerWindowLevel level = GetActionProperties(MedicalViewerActionType.WindowLevel) as MedicalViewerWindowLevel;
               // A zero width is skipped, which keeps ApplyWindowLevel from dividing by zero.
               if (level != null && level.Width > 0)
                  ApplyWindowLevel(bitmap, level.Center - level.Width / 2.0, level.Width);
               Rectangle dest = new Rectangle(rc.Location, bitmap.Size);
               if (FitImageToCell)
               {
                  // Scaling keeps the aspect ratio. A 400x100 bitmap in a 200x100 cell gives a
                  // scale of min(0.5, 1) = 0.5, so 200x50, centred 25 pixels down.
                  float scale = Math.Min((float)rc.Width / bitmap.Width, (float)rc.Height / bitmap.Height);
                  Size size = new Size((int)(bitmap.Width * scale), (int)(bitmap.Height * scale));
                  dest = new Rectangle(rc.X + (rc.Width - size.Width) / 2, rc.Y + (rc.Height - size.Height) / 2, size.Width, size.Height);
               }
               g.DrawImage(bitmap, dest);
            }
         }
         // The 2-pixel frame is inset so it stays inside the client rectangle.
         using (Pen pen = new Pen(Selected ? Color.Yellow : Color.DimGray, 2))
            g.DrawRectangle(pen, rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
      }

      private static void ApplyWindowLevel(Bitmap bitmap, double low, int width)
      {
         // Locking as 32bppArgb gives four bytes per pixel, with alpha as the fourth byte, which
         // the loop skips.
         BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
         byte[] pixels = new byte[data.Stride * data.Height];
         System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
         // With centre 128 and width 64, low is 96. A byte of 112 becomes 16*255/64 = 63. Bytes at
         // or below 96 clamp to 0, and those at or above 160 clamp to 255.
         for (int i = 0; i < pixels.Length; i++)
            if (i % 4 != 3)
               pixels[i] = (byte)Math.Max(0, Math.Min(255, (pixels[i] - low) * 255 / width));
         System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
         bitmap.UnlockBits(data);
      }
   }
}
