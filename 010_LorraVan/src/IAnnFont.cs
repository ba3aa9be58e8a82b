/*
 * Exposes an annotation font to COM: family name, AnnLength size and style, cloning and equality.
 * Create builds a System.Drawing.Font for a device context through an AnnUnitConverter.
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
    [Guid("01650032-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnFont
    {
        /// <summary>
        /// COM activation passes no constructor arguments, so Ctor carries the family name, size
        /// and style instead.
        /// </summary>
        [DispId(1)]
        void Ctor(string familyName, AnnLength size, RalteRex.FontStyle style);

        [DispId(2)]
        RalteRex.FontStyle Style { get; set; }

        [DispId(3)]
        string FamilyName { get; set; }

        [DispId(4)]
        AnnLength Size { get; set; }

        [DispId(5)]
        AnnFont Clone();

        [DispId(6)]
        System.Drawing.Font Create(int hdc, AnnUnitConverter converter);

        /// <summary>
        /// Equals and GetHashCode are listed here to give them dispatch ids, since an IDispatch
        /// client sees only the members the interface declares.
        /// </summary>
        [DispId(7)]
        bool Equals(AnnFont obj);

        [DispId(8)]
        int GetHashCode();
    }
}
