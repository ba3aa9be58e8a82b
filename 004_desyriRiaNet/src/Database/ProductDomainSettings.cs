/*
 * Serializable record of one product's settings within a domain: the domain and product keys, an
 * internal product id and the first and last start times. Serialization is passed to Utility in
 * both directions, and Clone returns a shallow copy.
 */
using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using de.syriRia.Settings;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace de.syriRia.Net.Database
{
    [Serializable]
    public sealed class ProductDomainSettings : IProductDomainSettings, ISerializable, ICloneable
    {
        private string mDomainKey;
        private int mInternesProduktId;
        private string mProductKey;
        private DateTime mFirstStart;
        private DateTime mLastStart;

        [XmlIgnore]
        public const string SettingsName = "productdomainsettings";

        [XmlIgnore]
        public const AllowedSettingsBindings AllowedSettingsBinding = AllowedSettingsBindings.UserAndWorkstation;

        public ProductDomainSettings(string domainKey, string productKey, int internesProduktId)
        {
            this.mDomainKey = domainKey;
            this.mProductKey = productKey;
            this.mInternesProduktId = internesProduktId;

            // Both start times begin at the same server time, so a new entry shows its first and
            // last start as equal.
            this.mFirstStart = MdApplicationContext.ServerDateTime;
            this.mLastStart = this.mFirstStart;
        }

        public string DomainKey { get => this.mDomainKey; set => this.mDomainKey = value; }

        public int InternesProduktId { get => this.mInternesProduktId; set => this.mInternesProduktId = value; }

        public string ProductKey { get => this.mProductKey; set => this.mProductKey = value; }

        public DateTime FirstStart { get => this.mFirstStart; set => this.mFirstStart = value; }

        public DateTime LastStart { get => this.mLastStart; set => this.mLastStart = value; }

        #region Serialize/Deserialize

        /// <summary>
        /// Deserialization constructor called by the formatter; it hands the object and the
        /// serialized data to Utility.
        /// </summary>
        private ProductDomainSettings(SerializationInfo info, StreamingContext context)
        {
            Utility.SetObjectData(this, info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utility.GetObjectData(this, info, context);
        }

        #endregion Serialize/Deserialize

        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone copies every field; they are strings, an int and DateTime values, so
            // the copy shares no mutable state with the original.
            return this.MemberwiseClone();
        }

        #endregion ICloneable Members
    }
}
