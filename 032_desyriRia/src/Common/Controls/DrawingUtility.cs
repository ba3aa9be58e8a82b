/*
 * Draws cell text inside a rectangle, shortening lines that are too wide with a trailing ellipsis
 * and, for multi-line text, dropping trailing lines that do not fit in height. Both public methods
 * build a no-wrap StringFormat from a ContentAlignment through the two private helpers, and each
 * returns whether the text was shown in full.
 */
using System.Drawing;

namespace de.syriRia.Common.Controls
{
    /// <summary>
    /// Helper methods for drawing text into a cell rectangle.
    /// </summary>
    public static class DrawingUtility
    {
        /// <summary>
        /// Draws a single line of text into the rectangle, shortening it with "..." if it is too wide.
        /// Returns true if the text fit without shortening.
        /// </summary>
        public static bool DrawStringInRect(Graphics g, Rectangle cellRect, ContentAlignment align, Font font, Color foreColor, Color backColor, string text)
        {
            StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap);
            format.Alignment = GetHorizontalAlignment(align);
            format.LineAlignment = GetVerticalAlignment(align);

            SizeF textSize = g.MeasureString(text, font);
            // The full text is measured without a suffix. Once it is too wide, the first trimmed
            // attempt already carries the ellipsis, so "Hello" is tried next as "Hell...", then
            // "Hel...", and so on.
            bool fits = cellRect.Width >= textSize.Width;
            bool fitsCompletely = fits;
            string suffix = fits ? "" : "...";

            while (!fits && text.Length > 1)
            {
                text = text.Substring(0, text.Length - 1);
                textSize = g.MeasureString(text + suffix, font);
                fits = cellRect.Width >= textSize.Width;
            }

            // If even one character plus the ellipsis is too wide, nothing is drawn, yet the
            // return value still reports only whether the untrimmed text fit.
            if (fits)
            {
                using (SolidBrush brush = new SolidBrush(foreColor))
                {
                    g.DrawString(text + suffix, font, brush, cellRect, format);
                }
            }

            return fitsCompletely;
        }

        /// <summary>
        /// Draws several lines of text into the rectangle, shortening too wide lines with "..." and
        /// leaving out lines that do not fit in height.
        /// Returns true if all lines fit without shortening.
        /// </summary>
        public static bool DrawLinesInRect(Graphics g, Rectangle cellRect, ContentAlignment align, Font font, Color foreColor, Color backColor, string[] lines)
        {
            StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap);
            format.Alignment = GetHorizontalAlignment(align);
            format.LineAlignment = GetVerticalAlignment(align);

            bool fits = true;
            for (int i = 0; i < lines.Length; i++)
            {
                SizeF lineSize = g.MeasureString(lines[i], font);
                // The first cut in the whole call swaps the last two characters for "...", so
                // "abcdef" becomes "abcd...". Every later cut swaps the last four, removing one
                // real character per round. A line first cut after another line was already cut
                // goes straight from "abcdef" to "ab...". The shortened strings are written back
                // into the caller's array.
                while (lineSize.Width > cellRect.Width && lines[i].Length > 3)
                {
                    if (fits)
                    {
                        lines[i] = lines[i].Substring(0, lines[i].Length - 2) + "...";
                        fits = false;
                    }
                    else
                    {
                        lines[i] = lines[i].Substring(0, lines[i].Length - 4) + "...";
                    }
                    lineSize = g.MeasureString(lines[i], font);
                }

                // A line cut down to nothing but the ellipsis is blanked.
                if (lines[i] == "...")
                {
                    lines[i] = "";
                }
            }

            int lineCount = lines.Length;
            string text;
            SizeF textSize;
            do
            {
                // Joins the first lineCount lines and drops one more each round while the block is
                // taller than the cell. After the loop lineCount is one below the number of lines
                // drawn, which the return check adds back.
                text = string.Join("\n", lines, 0, lineCount);
                lineCount--;
                textSize = g.MeasureString(text, font);
            }
            while (textSize.Height > cellRect.Height);

            using (SolidBrush brush = new SolidBrush(foreColor))
            {
                g.DrawString(text, font, brush, cellRect, format);
            }

            return fits && lineCount + 1 == lines.Length;
        }

        private static StringAlignment GetHorizontalAlignment(ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return StringAlignment.Near;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                // Right-aligned values and any other value fall through to Far.
                default:
                    return StringAlignment.Far;
            }
        }

        private static StringAlignment GetVerticalAlignment(ContentAlignment align)
        {
            if (align == ContentAlignment.TopCenter || align == ContentAlignment.TopLeft || align == ContentAlignment.TopRight)
            {
                return StringAlignment.Near;
            }
            else if (align == ContentAlignment.MiddleCenter || align == ContentAlignment.MiddleLeft || align == ContentAlignment.MiddleRight)
            {
                return StringAlignment.Center;
            }
            return StringAlignment.Far;
        }
    }
}
