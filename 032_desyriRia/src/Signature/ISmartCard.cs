/*
 * Declares a smart card exposing its certificates, card number and type name, and a lookup for the
 * certificate to sign with.
 */
namespace de.syriRia.Signature
{
    using System.Collections.Generic;

    /// <summary>
    /// Summary description for ISmartCard.
    /// </summary>
    public interface ISmartCard
    {
        List<ICertificateInfo> Certificate { get; }
        string CardNumber { get; }
        string CardTypeName { get; }
        ICertificateInfo FindCertificateForSign();
    }
}
