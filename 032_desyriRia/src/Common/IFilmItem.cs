/*
 * Item with a thumbnail, an image-type icon with its visibility switch, and Marked/Deleted state.
 */
using System;
using System.Drawing;

namespace de.syriRia.Common
{
    public interface IFilmItem
    {
        Image Thumbnail { get; set; }
        Icon ImageTypeIcon { get; set; }
        FilmItemStateConstant State { get; set; }
        Boolean ShowImageTypeIcon { get; set; }
    }
}
