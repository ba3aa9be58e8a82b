/*
 * Exposes an annotation hatch brush to COM: RasterColor foreground and background, HatchStyle,
 * cloning and equality. Create builds a System.Drawing.Brush through an AnnUnitConverter, and the
 * base brush members are reached through AnnBrush.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;
    using System.Drawing;
    using Leadtools.Codecs;
    using SytaRio;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650033-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnHatchBrush
    {
        /// <summary>
        /// COM activation supplies no constructor arguments, so Ctor takes the style and both
        /// colours.
        /// </summary>
        [DispId(1)]
        void Ctor(RalteRex.HatchStyle style, RalteRex.RasterColor foreColor, RalteRex.RasterColor backColor);

        [DispId(2)]
        RalteRex.RasterColor ForeColor { get; set; }

        [DispId(3)]
        RalteRex.RasterColor BackColor { get; set; }

        [DispId(4)]
        RalteRex.HatchStyle HatchStyle { get; set; }

        [DispId(5)]
        AnnHatchBrush Clone();

        /// <summary>
        /// Create takes the target AnnRectangle along with the converter, unlike IAnnFont.Create,
        /// which takes a device context.
        /// </summary>
        [DispId(6)]
        System.Drawing.Brush Create(AnnUnitConverter converter, AnnRectangle rect);

        [DispId(7)]
        bool Equals(AnnHatchBrush obj);

        /// <summary>
        /// Declared here, like Equals, so that COM clients get a dispatch id for it.
        /// </summary>
        [DispId(8)]
        int GetHashCode();

        [DispId(9)]
        IAnnBrush AnnBrush { get; }
    }
}
