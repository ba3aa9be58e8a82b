/*
 * Orders image list items, either through a COM event handler or by natural string order of their
 * text. EnableEvent and DisableEvent toggle one flag, and Compare reads that flag on every call to
 * pick a path. With the flag set, both arguments are wrapped in interop RasterImageListItem
 * objects and the handler's return value is the result. With the flag clear, the arguments are
 * read as toolkit items and their Text is compared with the shell's logical comparison, so "Page2"
 * sorts before "Page10".
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 108
#pragma warning disable 109



namespace SytaRio
{
    [Guid("01651372-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXWinFrms.ImgLstItemsComparer")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IImageListItemsComparerEvents))]
    [ComVisible(true)]
    public class ImageListItemsComparer : RalteRex.ObjectSafety, IImageListItemsComparer, System.Collections.IComparer
    {

        /// <summary>
        /// Starts false, so a new comparer sorts by text until EnableEvent is called.
        /// </summary>
        private Boolean m_bSorterCompareEnabled;
        [DllImport("SHLWAPI.DLL", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int32 StrCmpLogicalW(String psz1, String psz2);

        public event SorterCompareDelegate OnSorterCompare;

        public ImageListItemsComparer() : base()
        {
        }

        void IImageListItemsComparer.EnableEvent(ImageListItemsComparerEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case ImageListItemsComparerEventsIDs.OnSorterCompare:
                    m_bSorterCompareEnabled = true;
                    break;
            }
        }

        public Int32 Compare(object x, object y)
        {

            if (m_bSorterCompareEnabled)
            {
                return OnSorterCompare(new RasterImageListItem(x), new RasterImageListItem(y));
            }

            else
            {
                var ImageListItem1 = x as Leadtools.WinForms.RasterImageListItem;
                var ImageListItem2 = y as Leadtools.WinForms.RasterImageListItem;

                // Negative, zero or positive as the first text sorts before, equal to or after the
                // second.
                return StrCmpLogicalW(ImageListItem1.Text, ImageListItem2.Text);
            }





        }

        void IImageListItemsComparer.DisableEvent(ImageListItemsComparerEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case ImageListItemsComparerEventsIDs.OnSorterCompare:
                    m_bSorterCompareEnabled = false;
                    break;
            }
        }
    }
}
