/*
 * Declares the dispatch interface for the edit designer's single notification, OnEdit, which
 * reports the object, the operation, the moved control point index, the status and the hit-test
 * result.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;
    using SytaRio;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165001B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnEditDesignerEvents
    {
        /// <summary>
        /// cancel is passed by reference, so a value a handler assigns reaches the caller.
        /// </summary>
        [DispId(1)]
        void OnEdit(AnnObject obj, AnnEditDesignerOperation operation, int moveControlPointIndex, AnnDesignerOperationStatus operationStatus, string hitTestObject, ref bool cancel);
    }
}
