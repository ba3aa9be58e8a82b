/*
 * COM dispatch interface for one practice record. Its identity and connection data are properties,
 * and a pair of methods loads it from XML and writes it to XML.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    /// <summary>
    /// COM-Interface für die .NET-Klasse MVZPraxis 
    /// </summary>
    [GuidAttribute("D9A34A03-8DAD-481E-9F5D-BDCEF16332B7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IMVZPraxis
    {
        [DispId(1)]
        int PraxisId { get; set; }

        [DispId(2)]
        string PraxisName { get; set; }

        [DispId(3)]
        int MVZNummer { get; set; }

        [DispId(4)]
        string Servername { get; set; }

        /// <summary>
        /// Port is a string here, while the connection interfaces take the port as an int.
        /// </summary>
        [DispId(5)]
        string Port { get; set; }

        [DispId(6)]
        string Guid { get; set; }

        [DispId(7)]
        string IpAdresse { get; set; }

        [DispId(8)]
        void FillFromXML(string xmlString);

        [DispId(9)]
        string ToXML();
    }
}
