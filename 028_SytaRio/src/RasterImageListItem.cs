/*
 * Exposes one toolkit RasterImageListItem to COM, holding it in _theObject and forwarding every
 * interface member to it. The public constructor makes a fresh empty item, which COM clients can
 * then replace through Ctor. The internal constructor wraps an item that already exists, which is
 * how the comparer and the collection's GetAt hand items out. Images crossing the boundary are
 * unwrapped from, or wrapped into, RalteRex.RasterImage through their TheObject, and null passes
 * through as null in both directions.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 108,109

namespace SytaRio
{

    [Guid("016512C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXWinFrms.RasImgLstItem")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RasterImageListItem : RalteRex.ObjectSafety,  IRasterImageListItem
    {
        private Leadtools.WinForms.RasterImageListItem _theObject;

        public RasterImageListItem()
        {
            _theObject = new Leadtools.WinForms.RasterImageListItem();
        }

        /// <summary>
        /// A null argument casts to null and leaves the wrapper empty, while any other non-item
        /// type throws InvalidCastException.
        /// </summary>
        internal RasterImageListItem(Object theObject)
        {
            _theObject = (Leadtools.WinForms.RasterImageListItem)theObject;
        }

        /// <summary>
        /// Other wrappers read this property to unwrap the toolkit item before passing it on, as
        /// the collection's Add and Insert do.
        /// </summary>
        public virtual Object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.WinForms.RasterImageListItem)value;
            }
        }

        /// <summary>
        /// Acts as the parameterized constructor for COM clients and discards the item made by the
        /// parameterless one, so properties set before this call are lost.
        /// </summary>
        void IRasterImageListItem.Ctor(RalteRex.RasterImage image, int page, String text)
        {
            _theObject = new Leadtools.WinForms.RasterImageListItem(image == null ? null : (Leadtools.RasterImage)image.TheObject, page, text);

        }


        RalteRex.RasterImage IRasterImageListItem.Image
        {
            get
            {
                // Each read builds a new wrapper, so two reads give distinct wrapper objects
                // around the same toolkit image.
                if (_theObject.Image == null) return null;
                return new RalteRex.RasterImage(_theObject.Image);
            }
            set
            {
                _theObject.Image = value == null ? null : (Leadtools.RasterImage)value.TheObject;
            }
        }

        Int32 IRasterImageListItem.Page
        {
            get
            {
                return _theObject.Page;
            }
            set
            {
                _theObject.Page = value;
            }
        }

        String IRasterImageListItem.Text
        {
            get
            {
                return _theObject.Text;
            }
            set
            {
                _theObject.Text = value;
            }
        }

        String IRasterImageListItem.FileName
        {
            get
            {
                return _theObject.FileName;
            }
            set
            {
                _theObject.FileName = value;
            }
        }

        Boolean IRasterImageListItem.Selected
        {
            get
            {
                return _theObject.Selected;
            }
            set
            {
                _theObject.Selected = value;
            }
        }

        Object IRasterImageListItem.Tag
        {
            get
            {
                return _theObject.Tag;
            }
            set
            {
                _theObject.Tag = value;
            }
        }

        RasterImageList IRasterImageListItem.ImageList
        {
            get
            {
                // The interop RasterImageList is itself the toolkit list, so the owner is returned
                // as it is; an owner of another type (e.g. a thumbnail browser) or none gives null.
                return _theObject.ImageList as RasterImageList;
            }
        }

        void IRasterImageListItem.Invalidate()
        {
            _theObject.Invalidate();
        }
    }
}
