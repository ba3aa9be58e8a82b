/*
 * Gives COM clients read-only, indexed access to AnnObject items, read singly through the indexer
 * or as a range copied into a caller-supplied array.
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

    [Guid("0165025C-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
        public interface IReadonlyAnnObjectIndexProperty
            {
    #region Interface: IReadonlyAnnObjectIndexProperty
        [DispId(1)]
        AnnObject this[int Index]
        {
            get;
        }
        /// <summary>
        /// The indexer returns AnnObject while this fills an IAnnObject array; sourceIndex,
        /// destinationIndex and length select the span.
        /// </summary>
        [DispId(2)]
        void CopyTo(ref IAnnObject[] destination, int sourceIndex, int destinationIndex, int length);
#endregion
    }
}
