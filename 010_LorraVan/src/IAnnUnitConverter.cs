using System;
#pragma warning disable 0108
#pragma warning restore 0108using System.IO;
using Leadtools;

using System.Security;
using System.Runtime.InteropServices;

using System.Runtime.Serialization.Formatters.Binary;

using LorraVan;
using PelbeTix;
using RalteRex;



            namespace LorraVan {
/// <summary>
/// .NET wrapper class for COM interfaces 
/// </summary>

    [Guid("0165005B-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IAnnUnitConverter
            {
    #region Interface: IAnnUnitConverter

        /// <summary>
        /// Ctor
        /// </summary>
        [DispId(2)]
        void Ctor(float dpiX, float dpiY);
        /// <summary>
        /// Gets or sets the horizontal DPI
        /// </summary>
        [DispId(3)]
        float DpiX
        {
            // Horizontal conversions scale by this value; for example, 2 inches at a DpiX of 96
            // becomes 192 pixels.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the vertical DPI
        /// </summary>
        [DispId(4)]
        float DpiY
        {
            // Vertical conversions scale by this value, which can differ from DpiX when pixels are
            // not square.
            get;
            set;
        }
        /// <summary>
        /// Gets the unit abbreviation for the given unit
        /// </summary>
        [DispId(5)]
        string GetUnitAbbreviation(AnnUnit unit);
        /// <summary>
        /// Gets the angular unit abbreviation for the given unit
        /// </summary>
        [DispId(6)]
        string GetAngularUnitAbbreviation(AnnAngularUnit unit);
        /// <summary>
        /// Converts the given value in the given unit to the given unit
        /// </summary>
        [DispId(7)]
        float Convert(float value, AnnUnit srcUnit, AnnUnit destUnit);
        /// <summary>
        /// Converts the given value in a given angular unit to the given angular unit
        /// </summary>
        [DispId(8)]
        float Convert(float value, AnnAngularUnit srcUnit, AnnAngularUnit destUnit);
        /// <summary>
        /// Converts the given value in a given unit to the given unit, using the horizontal DPI
        /// </summary>
        [DispId(9)]
        float ConvertHorizontal(float value, AnnUnit srcUnit, AnnUnit destUnit);
        /// <summary>
        /// Converts the given value in a given unit to the given unit, using the vertical DPI
        /// </summary>
        [DispId(10)]
        float ConvertVertical(float value, AnnUnit srcUnit, AnnUnit destUnit);
#endregion
    }
}
