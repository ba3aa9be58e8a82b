/*
 * Small shared utilities: null-tolerant disposal, rectangle normalization, pixel-to-logical
 * rectangle conversion, and best-effort file deletion.
 */
namespace Leadtools.Forms.Ocr.Professional.Internal
{
using System;
using System.Linq.Expressions;
using System.Text;
using System.Drawing;

using Leadtools.Forms;
using Leadtools.Forms.DocumentWriters;
using Leadtools.Forms.Ocr;

using L=Leadtools;

[CLSCompliant(false)]
static class Helper
{
   /// <summary>
   /// Does nothing for null.
   /// </summary>
   public static void Dispose(IDisposable disposable)
   {
      var safeD = disposable;
      if (safeD != null)
      {
         safeD.Dispose();
      }
   }

   public static Rectangle FixRectangle(Rectangle rect)
   {
      // Swaps reversed edges so Left <= Right and Top <= Bottom; e.g. LTRB (10,5,2,20) becomes
      // (2,5,10,20).
      if (rect.Left > rect.Right)
      {
         rect = Rectangle.FromLTRB(rect.Right, rect.Top,
                                    rect.Left, rect.Bottom);
      }

      if (rect.Top > rect.Bottom)
      {
         rect = Rectangle.FromLTRB(rect.Left, rect.Bottom,
                                    rect.Right, rect.Top);
      }

      return rect;
   }

   public unsafe static LogicalRectangle Convert(tagRECT *rect, int dpiX, int dpiY, LogicalUnit unit)
   {
      // Always in pixels
      LogicalRectangle retRectangle = LogicalRectangle.FromLTRB((double)rect->left, (double)rect->top, (double)rect->right, (double)rect->bottom, LogicalUnit.Pixel);

      // We need to convert to logical units
      if (unit != LogicalUnit.Pixel)
      {
         // Source and target resolution are the same dpi pair, so only the unit changes.
         retRectangle.Convert(dpiX, dpiY, unit, dpiX, dpiY);
      }

      return retRectangle;
   }

   public static void DeleteFile(string fileName)
   {
      if (fileName != null && System.IO.File.Exists(fileName))
      {
         // Only IOException is swallowed, so a file still in use stays behind; other exceptions,
         // such as access denial, still propagate.
         try
         {
            System.IO.File.Delete(fileName);
         }
         catch (System.IO.IOException)
         {
         }
      }
   }
}
}
