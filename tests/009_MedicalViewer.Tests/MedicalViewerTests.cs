// 009: a form with the medical viewer holding two cells with images; a cell is selected and removed, an animation is
// started and stopped, and the window-level values set on a cell are kept (run under Xvfb).
using System.Drawing;
using System.Windows.Forms;
using Leadtools;
using Leadtools.MedicalViewer;
using Xunit;

public class MedicalViewerTests
{
   internal static RasterImage Frames(int count)
   {
      RasterImage image = null;
      for (int n = 0; n < count; n++)
         using (var bmp = new Bitmap(64, 64))
         {
            using (var g = Graphics.FromImage(bmp))
               g.FillRectangle(new SolidBrush(Color.FromArgb(40 * n, 255 - 40 * n, 128)), 0, 0, 64, 64);
            if (image == null) image = new RasterImage(bmp); else image.AddPage(new RasterImage(bmp));
         }
      return image;
   }

   [Fact]
   public void CellsAreSelectedRemovedAnimatedAndKeepWindowLevel()
   {
      using (var form = new Form { ClientSize = new Size(400, 200) })
      {
         var viewer = new MedicalViewer(1, 2) { Dock = DockStyle.Fill };
         form.Controls.Add(viewer);
         form.Show();
         var first = new MedicalViewerCell { Image = Frames(3) };
         var second = new MedicalViewerCell { Image = Frames(1) };
         viewer.Cells.Add(first);
         viewer.Cells.Add(second);
         Application.DoEvents();

         second.SetActionProperties(MedicalViewerActionType.WindowLevel, new MedicalViewerWindowLevel(Color.Black, Color.White, 200, 90, MedicalViewerLookupTableType.Linear));
         first.Selected = true;
         Assert.True(first.Selected);
         Assert.False(second.Selected);

         first.Animation.Animated = true;
         Assert.True(first.Animation.Animated);
         for (int i = 0; i < 10; i++) { System.Threading.Thread.Sleep(60); Application.DoEvents(); }
         Assert.NotEqual(1, first.Image.Page);
         first.Animation.Animated = false;
         Assert.False(first.Animation.Animated);

         viewer.Cells.Remove(first);
         Assert.Equal(1, viewer.Cells.Count);
         Assert.Null(first.ParentViewer);
         Assert.False(second.Selected);
         var level = (MedicalViewerWindowLevel)second.GetActionProperties(MedicalViewerActionType.WindowLevel);
         Assert.Equal(200, level.Width);
         Assert.Equal(90, level.Center);
      }
   }

   // Catches this fault: moving a cell back (higher index to lower target) without swap moved the cell at the lower index instead.
   [Fact]
   public void RepositionMovesTheRequestedCellBack()
   {
      using (var form = new Form { ClientSize = new Size(400, 200) })
      {
         var viewer = new MedicalViewer(1, 3) { Dock = DockStyle.Fill };
         form.Controls.Add(viewer);
         form.Show();
         var cells = new[] { new MedicalViewerCell { Image = Frames(1) }, new MedicalViewerCell { Image = Frames(1) }, new MedicalViewerCell { Image = Frames(1) } };
         foreach (var cell in cells) viewer.Cells.Add(cell);
         viewer.Cells.Reposition(2, 0, false);
         Assert.Same(cells[2], viewer.Cells[0]);
         Assert.Same(cells[0], viewer.Cells[1]);
         Assert.Same(cells[1], viewer.Cells[2]);
      }
   }

   // Catches this fault: SetFlag took the flags by value, so setting or clearing a bit never reached the caller's flags.
   [Fact]
   public void SetFlagSetsAndClearsTheCallersBit()
   {
      var setFlag = typeof(MedicalViewer).Assembly.GetType("Leadtools.MedicalViewer.Tools").GetMethod("SetFlag");
      object[] args = { 1u, 4u, true };
      setFlag.Invoke(null, args);
      Assert.Equal(5u, args[0]);
      args[1] = 1u; args[2] = false;
      setFlag.Invoke(null, args);
      Assert.Equal(4u, args[0]);
   }
}
