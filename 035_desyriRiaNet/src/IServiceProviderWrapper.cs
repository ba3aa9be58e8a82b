/*
 * COM dispatch interface of a client connection. Connect and Disconnect bracket a session, and
 * Send and GibDaten exchange raw strings. SendCommand exchanges typed command objects, and
 * UploadFile and DownloadFile move files in chunks of the given size.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    [Guid("E3625989-D32B-4fbe-8886-575FC1D4D0B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IServiceProviderWrapper
    {
        [DispId(1)]
        void Connect(string serverName, string serverIP, int port);

        [DispId(2)]
        void Disconnect();

        [DispId(3)]
        string Send(string data);

        /// <summary>
        /// DispId 6 sits out of source order. COM callers bind by DispId, so the numbers must stay
        /// stable, not the order of members. Besides the returned string, GibDaten passes back an
        /// error text and a data-present flag through its ref parameters.
        /// </summary>
        [DispId(6)]
        string GibDaten(ref string fehler, ref bool datenvorhanden, int timeout, bool NoMessage);

        [DispId(4)]
        bool IsConnected { get; }

        [DispId(5)]
        string RemoteEndPoint { get; }

        [DispId(7)]
        bool DataAvailable { get; }

        [DispId(8)]
        string ServerName { get; }

        [DispId(9)]
        string ServerIP { get; }

        [DispId(10)]
        string LocalHost { get; }

        [DispId(11)]
        string LocalIP { get; }

        [DispId(12)]
        void UploadFile(FileTypeConstants fileType, string localPath, string destFile, int chunkSize);

        [DispId(13)]
        void DownloadFile(FileTypeConstants fileType, string targetFileName, string serverDir, string destFileName, int chunkSize);

        [DispId(14)]
        CommandResult SendCommand(CommandRequest request);

        /// <summary>
        /// BlockServerRequests can only be set; it has no getter.
        /// </summary>
        [DispId(15)]
        short BlockServerRequests { set; }
    } // interface
}
