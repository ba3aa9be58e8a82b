/*
 * Keeps the product-specific settings of a domain in a dictionary keyed by each item's
 * InternesProduktId, and serializes through the shared Utility helpers.
 */
using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace de.syriRia.Net.Database
{
    /// <summary>
    /// Produktspezifische Einstellungen einer Domäne, nach interner Produkt-ID
    /// </summary>
    [Serializable]
    public sealed class ProductDomainSettingsList : IProductDomainSettingsList
    {
        private Dictionary<int, IProductDomainSettings> mItems = new Dictionary<int, IProductDomainSettings>();

        public ProductDomainSettingsList()
        {
        }

        /// <summary>
        /// Used by deserialization; restores the fields through Utility.SetObjectData, mirroring
        /// GetObjectData.
        /// </summary>
        private ProductDomainSettingsList(SerializationInfo info, StreamingContext context)
        {
            Utility.SetObjectData(this, info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utility.GetObjectData(this, info, context);
        }

        public void Add(IProductDomainSettings item)
        {
            // Dictionary.Add throws for an id already present; the indexer setter replaces
            // instead.
            this.mItems.Add(item.InternesProduktId, item);
        }

        public bool ContainsKey(int key)
        {
            return this.mItems.ContainsKey(key);
        }

        public int Count { get => this.mItems.Count; }

        /// <summary>
        /// Reading a missing id throws KeyNotFoundException, so check ContainsKey first.
        /// </summary>
        public IProductDomainSettings this[int key] { get => this.mItems[key]; set => this.mItems[key] = value; }

        public ICollection<IProductDomainSettings> Values { get => this.mItems.Values; }
    }
}
