/*
 * Declares what is known about a certificate: which key usages it allows (signing,
 * non-repudiation, data or key encryption, key agreement), its owner, validity window, encoded
 * data and token. It can also show the certificate.
 */
namespace de.syriRia.Signature
{
    using System;

    /// <summary>
    /// Summary description for ICertificateInfo.
    /// </summary>
    public interface ICertificateInfo
    {
        bool CanSign { get; }
        bool CanSignNonRepudiation { get; }
        bool CanCryptData { get; }
        bool CanCryptKey { get; }
        bool CanUseAgreementProtocol { get; }
        string Owner { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
        string CertificateDataBase10 { get; }
        string Token { get; }
        void ShowCertificate();
    }
}
