/*
 * Declares a serializable collection of product domain settings addressed by an integer key. It
 * offers Add, ContainsKey, Count, a get/set indexer taking that key, and a Values view.
 */
namespace de.syriRia.Common.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Summary von IProductDomainSettingsList.
    /// </summary>
    public interface IProductDomainSettingsList : System.Runtime.Serialization.ISerializable
    {
        void Add(IProductDomainSettings item);

        bool ContainsKey(int key);

        int Count { get; }

        IProductDomainSettings this[int key] { get;  set; }

        ICollection<IProductDomainSettings> Values { get; }

    }
}
