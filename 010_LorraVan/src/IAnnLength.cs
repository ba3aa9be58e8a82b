/*
 * Exposes an annotation length, a float Value paired with an AnnUnit, to COM. It also covers an
 * Empty value, unit conversion, and addition and subtraction.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650057-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnLength
    {
        [DispId(1)]
        AnnLength Empty { get; }

        /// <summary>
        /// The two Ctor overloads have their own dispatch ids, 2 and 3, so a late-bound caller
        /// picks the value-only form or the value-and-unit form by id.
        /// </summary>
        [DispId(2)]
        void Ctor(float value);

        [DispId(3)]
        void Ctor(float value, AnnUnit unit);

        [DispId(4)]
        bool IsEmpty { get; }

        [DispId(5)]
        AnnUnit Unit { get; set; }

        [DispId(6)]
        float Value { get; set; }

        /// <summary>
        /// Converted returns the length as a float in the requested unit, while Convert at the end
        /// of the interface returns nothing.
        /// </summary>
        [DispId(7)]
        float Converted(AnnUnitConverter converter, AnnUnit unit);

        [DispId(8)]
        string ToString();

        [DispId(9)]
        int GetHashCode();

        [DispId(10)]
        bool Equals(AnnLength obj);

        /// <summary>
        /// Add and Subtract take both operands as arguments and return the result as an AnnLength.
        /// </summary>
        [DispId(11)]
        AnnLength Add(AnnLength l1, AnnLength l2);

        [DispId(12)]
        AnnLength Subtract(AnnLength l1, AnnLength l2);

        [DispId(13)]
        void Convert(AnnUnitConverter converter, AnnUnit unit);
    }
}
