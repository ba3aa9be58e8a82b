/*
 * Gives COM clients read-only, indexed access to AnnAutomation items, read singly through the
 * indexer or copied out as a range by CopyTo.
 */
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

    [Guid("01650259-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
        public interface IReadonlyAnnAutomationIndexProperty
            {
    #region Interface: IReadonlyAnnAutomationIndexProperty
        [DispId(1)]
        AnnAutomation this[int Index]
        {
            get;
        }
        /// <summary>
        /// Destination is passed by ref, so the call may replace the caller's array reference
        /// rather than only fill its elements.
        /// </summary>
        [DispId(2)]
        void CopyTo(ref IAnnAutomation[] destination, int sourceIndex, int destinationIndex, int length);
#endregion
    }
}
