/*
 * Declares product settings for one domain, keyed by a domain string, with first and last start
 * times. Because it extends ISerializable, implementations must supply their own serialization.
 */
namespace de.syriRia.Common.Interfaces
{
    using System;

    /// <summary>
    /// for more Domains..
    /// </summary>
    public interface IProductDomainSettings : System.Runtime.Serialization.ISerializable
    {
        string DomainKey { get; }
        int InternesProduktId { get; }
        string ProductKey { get; set; }
        DateTime FirstStart { get; }
        DateTime LastStart { get; }
    }
}
