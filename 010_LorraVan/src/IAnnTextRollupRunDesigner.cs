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

    [Guid("0165002F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IAnnTextRollupRunDesigner
            {
    #region Interface: IAnnTextRollupRunDesigner
    /// <summary>
    /// Gets the AnnRunDesigner that this designer encapsulates
    /// </summary>
        [DispId(6)]
        IAnnRunDesigner AnnRunDesigner
        {
            // The only member has DispId 6, so earlier ids are left unused and must not be given
            // to new members without checking the server.
            get;
        }
#endregion
    }
}
