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

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IToolbar
            {
    #region Interface: IToolbar
    /// <summary>
    /// Show the annotation toolbar 
    /// </summary>
        [DispId(1)]
        void Show(int owner);
        /// <summary>
        /// Hide the annotation toolbar 
        /// </summary>
        [DispId(2)]
        void Hide();
        /// <summary>
        /// Gets whether the annotation toolbar is displayed.
        /// </summary>
        [DispId(3)]
        bool Visible
        {
            // This tells whether the toolbar is currently showing after Show or Hide.
            get;
        }
        /// <summary>
        /// Set or retrieve the current location of the toolbar 
        /// </summary>
        [DispId(4)]
        Point Location
        {
            // The position is set here, while Width and Height are read-only.
            get;
            set;
        }
        /// <summary>
        /// Specifies the width of the toolbar
        /// </summary>
        [DispId(5)]
        int Width
        {
            // The toolbar decides its own size, so this property is read-only.
            get;
        }
        /// <summary>
        /// Specifies the height of the toolbar
        /// </summary>
        [DispId(6)]
        int Height
        {
            // The toolbar decides its own size, so this property is read-only.
            get;
        }
#endregion
    }
}
