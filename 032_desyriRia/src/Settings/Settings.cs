/*
 * Turns settings objects into byte arrays and back, in either a binary form or a UTF-16 XML form,
 * and defines an attribute that records which targets and binding constraints a settings provider
 * declares. Callers can tell the two serializers apart through the explicit IsXmlSerializer flag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Relies entirely on the binary helpers in Common.Utility, so the stored bytes are only
    /// readable by this same serializer.
    /// </summary>
    public sealed class BinarySettingsSerializer<T> : ISettingsSerializer<T>
    {
        #region ISettingsSerializer Members

        public T DeserializeSettings(byte[] data)
        {
            return (T) Common.Utility.BinaryDeserializeObject(data);
        }

        public byte[] SerializeSettings(T settings)
        {
            return Common.Utility.BinarySerializeObject(settings);
        }

        bool ISettingsSerializer.IsXmlSerializer
        {
            get { return false; }
        }

        #endregion
    }

    public sealed class XmlSettingsSerializer<T> : ISettingsSerializer<T>
    {
        #region ISettingsSerializer Members

        public T DeserializeSettings(byte[] data)
        {
            // Bytes are decoded as UTF-16, so they must come from SerializeSettings below, which
            // encodes with Encoding.Unicode.
            using (TextReader reader = new StringReader(Encoding.Unicode.GetString(data)))
            {
                XmlSerializer serializer = new XmlSerializer(typeof (T));
                return (T) serializer.Deserialize(reader);
            }
        }

        public byte[] SerializeSettings(T settings)
        {
            // The XML is built as a string first and only then turned into UTF-16 bytes, without
            // an XML declaration.
            StringBuilder sb = new StringBuilder();

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Encoding = Encoding.Unicode;
            writerSettings.CloseOutput = true;
            writerSettings.OmitXmlDeclaration = true;
            writerSettings.NewLineOnAttributes = true;

            using (XmlWriter writer = XmlWriter.Create(sb, writerSettings))
            {
                XmlSerializer serializer = new XmlSerializer(typeof (T));
                serializer.Serialize(writer, settings);

                return Encoding.Unicode.GetBytes(sb.ToString());
            }
        }

        bool ISettingsSerializer.IsXmlSerializer
        {
            get { return true; }
        }

        #endregion
    }

    public sealed class SettingsProviderUsageAttribute : Attribute
    {
        public SettingsProviderTargets Targets
        {
            get;
            private set;
        }

        public AllowedSettingsBindings Constraints
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Targets and Constraints can only be set here, while Name stays freely settable and may
        /// remain null.
        /// </summary>
        public SettingsProviderUsageAttribute(SettingsProviderTargets targets,
                                              AllowedSettingsBindings constraints)
        {
            Targets = targets;
            Constraints = constraints;
        }
    }
}
