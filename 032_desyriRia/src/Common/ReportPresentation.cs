/*
 * Pairs a list presentation with a page format taken from printer settings. It then turns every
 * visible relative column width into an absolute width that fits the printable width, which is the
 * page width minus the left and right margins.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

namespace de.syriRia.Common
{
    public class ReportPresentation
    {
        private MdReportFormat mFormat;
        private ListPresentation mList;

        /// <summary>
        /// Gets/Sets this ReportPresentation's ReportFormat
        /// </summary>
        public MdReportFormat Format
        {
            get { return mFormat; }
            set { mFormat = value; }
        }

        /// <summary>
        /// Gets/Sets this ReportPresentation's List Presentation.
        /// </summary>
        public ListPresentation List
        {
            get { return mList; }
            set { mList = value; }
        }

        /// <summary>
        /// Initialize a new instance of a ReportPresentation
        /// </summary>
        public ReportPresentation()
        { }

        /// <summary>
        /// Initialize a new instance of a ReportPresentation
        /// </summary>
        /// <param name="listPresentation">The associated ListPresentation</param>
        /// <param name="printerSettings">The PrinterSettings which shall be used
        /// to create the report's MdReportFormat.</param>
        public ReportPresentation(
            ListPresentation listPresentation, PrinterSettings printerSettings)
        {
            // Works on a clone, so converting widths below leaves the caller's ListPresentation
            // unchanged.
            List = listPresentation.Clone() as ListPresentation;

            Rectangle bounds = printerSettings.DefaultPageSettings.Bounds;
            Margins margins = printerSettings.DefaultPageSettings.Margins;
            // PageSettings reports bounds and margins in hundredths of an inch, and each value is
            // multiplied by 0.0254, so a bound of 850 becomes 21.59.
            SizeF size = new SizeF(
                bounds.Width * 0.0254F, bounds.Height * 0.0254F);
            MarginF margin = new MarginF(
                margins.Left * 0.0254F,
                margins.Right * 0.0254F,
                margins.Top * 0.0254F,
                margins.Bottom * 0.0254F);

            Format = new MdReportFormat(size, margin);

            SetAllAbsolute();
        }

        private float GetAbsoluteWidth(float relativeWidth)
        {
            return List.GetAbsoluteWidth(relativeWidth, Format.Extension.Width - Format.Margin.Horizontal);
        }

        private float GetRelativeWidth(float absoluteWidth)
        {
            return List.GetRelativeWidth(absoluteWidth, Format.Extension.Width - Format.Margin.Horizontal);
        }

        private void SetAllAbsolute()
        {
            // Each converted column becomes constant at once, which moves its width from
            // DynamicWidth to ClaimedWidth for the next iteration. The shares still add up: with
            // 100 available and relatives 2 and 3, the first gets 40, leaving 60 available over a
            // dynamic of 3, so the second gets 60.
            foreach (MdColumnDefinition cmd in List.Columns)
            {
                if (cmd.Visible && !cmd.Style.IsAbsolute)
                {
                    cmd.Style.Width = GetAbsoluteWidth(cmd.Style.Width);
                    cmd.Style.SetConstant(true);
                }
            }
        }
    }
}
