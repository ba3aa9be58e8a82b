/*
 * Orders the rows of a file list as an IComparer for ListViewItem values, using the column chosen
 * by Mode and using Direction as a sign multiplier. Name mode treats a row as a directory when its
 * type column shows the localized folder text. It puts directories ahead of files and compares
 * names within each group. The other modes pick column 1, 2 or 3 and compare by the subitem Tag
 * when both Tags are a long or a DateTime, otherwise by text with folder rows first. Mode and
 * Direction are read on every call, so set them before the list re-sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    /// <summary>
    /// Provides sort order comparison for files and directories
    /// </summary>
    internal class FileSystemSorter : IComparer
    {
        /// <summary>
        /// File sort modes
        /// </summary>
        public enum Modes
        {
            Name,
            Size,
            Type,
            Modified
        }

        // The chosen sort mode
        private Modes mMode;

        /// <summary>
        /// Selects which column Compare uses; the default is Name, the first enum member.
        /// </summary>
        public Modes Mode
        {
            get { return this.mMode; }
            set { this.mMode = value; }
        }

        // The chosen sort direction
        private int mDirection = 1;

        /// <summary>
        /// Multiplies every non-zero result: 1 keeps ascending order and -1 reverses it, including
        /// whether directories come before or after files.
        /// </summary>
        public int Direction
        {
            get { return this.mDirection; }
            set { this.mDirection = value; }
        }



        // This method does the actual sort comparison according the the Mode and Direction
        public int Compare(object x, object y)
        {
            // Stays 0 when either argument is not a ListViewItem, so such pairs compare as equal.
            int compareResult = 0;
            ListViewItem itemX = x as ListViewItem;
            ListViewItem itemY = y as ListViewItem;

            if (itemX != null && itemY != null)
            {
                ListViewItem.ListViewSubItem subItemX = null;
                ListViewItem.ListViewSubItem subItemY = null;

                switch (mMode)
                {
                    case Modes.Name:
                        //Directories first if sorted by name, the other columns are already taken care of
                        if (itemX != null && itemY != null)
                        {
                            ctlFileChooser.ItemTypes itemXType = ctlFileChooser.ItemTypes.NotFound;
                            ctlFileChooser.ItemTypes itemYType = ctlFileChooser.ItemTypes.NotFound;

                            // A row counts as a directory only when its type column (index 2)
                            // equals the localized folder text; every other row counts as a file.
                            if (itemX.SubItems.Count > 1 && itemX.SubItems[2].Text == Resources.strings.strFileChooserFolder)
                                itemXType = ctlFileChooser.ItemTypes.Directory;
                            else
                                itemXType = ctlFileChooser.ItemTypes.File;

                            if (itemY.SubItems.Count > 1 && itemY.SubItems[2].Text == Resources.strings.strFileChooserFolder)
                                itemYType = ctlFileChooser.ItemTypes.Directory;
                            else
                                itemYType = ctlFileChooser.ItemTypes.File;

                            // Rows of the same kind compare by name. With Direction 1, a directory
                            // paired with a file yields -1, so directories sort first; with
                            // Direction -1 they sort last.
                            if (itemXType == itemYType)
                                compareResult = itemX.Text.CompareTo(itemY.Text) * mDirection;
                            else if (itemXType == ctlFileChooser.ItemTypes.Directory)
                                compareResult = -mDirection;
                            else if (itemYType == ctlFileChooser.ItemTypes.Directory)
                                compareResult = mDirection;
                        }
                        break;

                    // Size, Type and Modified only pick the subitems here, and the shared
                    // comparison below does the work. A row lacking the column leaves its subitem
                    // null, so the pair compares as 0.
                    case Modes.Size:
                        if (itemX.SubItems.Count > 1)
                            subItemX = itemX.SubItems[1];
                        if (itemY.SubItems.Count > 1)
                            subItemY = itemY.SubItems[1];
                        break;

                    case Modes.Type:
                        if (itemX.SubItems.Count > 2)
                            subItemX = itemX.SubItems[2];
                        if (itemY.SubItems.Count > 2)
                            subItemY = itemY.SubItems[2];
                        break;

                    case Modes.Modified:
                        if (itemX.SubItems.Count > 3)
                            subItemX = itemX.SubItems[3];
                        if (itemY.SubItems.Count > 3)
                            subItemY = itemY.SubItems[3];
                        break;
                }
                // Not reached in Name mode, whose subitems stay null.
                if (subItemX != null && subItemY != null)
                {
                    // If either Tag is null, the cell text decides, with folder text first for
                    // Direction 1 unless both cells are folders. Otherwise two long Tags compare
                    // numerically: 100 against 200 gives -1 times Direction. Two DateTime Tags
                    // compare by their difference in whole seconds: 10:00:30 against 10:00:00
                    // gives 30 times Direction. Tags of mixed or other types leave the result 0.
                    if (subItemX.Tag == null || subItemY.Tag == null)
                    {
                        //Sort folders first when sorting these columns
                        if ((subItemX.Text != Resources.strings.strFileChooserFolder && subItemY.Text != Resources.strings.strFileChooserFolder) || subItemX.Text == subItemY.Text)
                            compareResult = (string.Compare(subItemX.Text, subItemY.Text) * mDirection);
                        else if (subItemX.Text == Resources.strings.strFileChooserFolder)
                            compareResult = -mDirection;
                        else
                            compareResult = mDirection;
                    }
                    else if (subItemX.Tag is long && subItemY.Tag is long)
                        compareResult = ((long)subItemX.Tag).CompareTo((long)subItemY.Tag) * mDirection;
                    else if (subItemX.Tag is DateTime && subItemY.Tag is DateTime)
                        compareResult = (int)((DateTime)subItemX.Tag - (DateTime)subItemY.Tag).TotalSeconds * mDirection;
                }
            }
            return compareResult;
        }
    }
}
