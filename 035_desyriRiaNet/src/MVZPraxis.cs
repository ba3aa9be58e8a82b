namespace de.syriRia.Net
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using de.syriRia.Diagnostics;

    /// <summary>
    /// Holds all settings for the network communication
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EF751079-7CD9-4F68-A9FB-89CA8107DCF5")]
    [ProgId("syriRia.Net.MVZPraxis")]
    public class MVZPraxis : IMVZPraxis, IDisposable
    {
        /// <summary>
        /// Property PraxisId.
        /// </summary>
        private Int32 mPraxisId = 0;
        /// <summary>
        /// Property PraxisName.
        /// </summary>
        private String mPraxisName = "";

        private Int32 mMVZNummer = 0;
        /// <summary>
        /// Property Servername.
        /// </summary>
        private String mServername = "";
        /// <summary>
        /// Property Port.
        /// </summary>
        private String mPort = "";
        /// <summary>
        /// Property Guid.
        /// </summary>
        private String mGuid = "";

        /// <summary>
        /// Property IpAdresse.
        /// </summary>
        private String mIpAdresse = "";

        #region Public properties

        /// <summary>
        /// Gets or sets the <see cref="PraxisId"/> property.
        /// Gets or sets the setting for PraxisId.
        /// </summary>
        public Int32 PraxisId
        {
            get
            {
                return mPraxisId;
            }
            set
            {
                mPraxisId = value;
            }
        }

        public Int32 MVZNummer
        {
            get
            {
                return mMVZNummer;
            }
            set
            {
                mMVZNummer = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PraxisName"/> property.
        /// Gets or sets the setting for PraxisName.
        /// </summary>
        public String PraxisName
        {
            get
            {
                return mPraxisName;
            }
            set
            {
                mPraxisName = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Servername"/> property.
        /// Gets or sets the setting for Servername.
        /// </summary>
        public String Servername
        {
            get
            {
                return mServername;
            }
            set
            {
                mServername = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Port"/> property.
        /// Gets or sets the setting for Port.
        /// </summary>
        public String Port
        {
            get
            {
                return mPort;
            }
            set
            {
                mPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Guid"/> property.
        /// Gets or sets the setting for Guid.
        /// </summary>
        public String Guid
        {
            get
            {
                return mGuid;
            }
            set
            {
                mGuid = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IpAdresse"/> property.
        /// Gets or sets the setting for IpAdresse.
        /// </summary>
        public String IpAdresse
        {
            get
            {
                return mIpAdresse;
            }
            set
            {
                mIpAdresse = value;
            }
        }

        #endregion

        /// <summary>
        /// Lesen von XML
        /// </summary>
        [ComVisible(true)]
        public void FillFromXML(String xmlString)
        {
            // The reader is built inside the try, so any failure, including a null string or an
            // unknown attribute, is only logged and leaves the properties already set in place.
            XmlTextReader reader = null;
            try
            {
                // Lade die XML
                reader = new XmlTextReader(new StringReader(xmlString));
                // DTDs are ignored and no resolver is set, so the settings string cannot pull in
                // external entities or files.
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.XmlResolver = null;
                // Lade alle Attribute
                while (reader.Read())
                {
                    if (reader.HasAttributes)
                    {
                        // Every attribute of every element is applied, so in a string with several
                        // elements a later attribute overwrites an earlier one of the same name.
                        for (int attrCounter = 0; attrCounter < reader.AttributeCount; attrCounter++)
                        {
                            reader.MoveToAttribute(attrCounter);

                            // Attribute names are matched to public properties ignoring case, so
                            // "praxisid" fills PraxisId; an attribute with no matching property
                            // gives null here and the next line throws, which stops the rest of
                            // the parse.
                            PropertyInfo mPropInfo = this.GetType().GetProperty(reader.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                            if (mPropInfo.PropertyType == typeof(int))
                            {
                                // int.Parse throws on a non-numeric value such as "abc", which
                                // also ends the parse at this attribute.
                                mPropInfo.SetValue(this, int.Parse(reader.Value), null);
                            }
                            else
                            {
                                mPropInfo.SetValue(this, reader.Value, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Erzeugt einen XML String
        /// </summary>
        [ComVisible(true)]
        public string ToXML()
        {
            string returnValue = "";
            try
            {
                // Text values are XML escaped, so a name containing a quote or "<" can still be
                // read back by FillFromXML. The attribute names match the
                // property names ignoring case, which lets FillFromXML read the output back.
                returnValue = string.Format("<MVZPraxis praxisid=\"{0}\" praxisname=\"{1}\" mvznummer=\"{2}\" servername=\"{3}\" port=\"{4}\" guid=\"{5}\" ipadresse=\"{6}\"/>",
                    this.PraxisId,
                    System.Security.SecurityElement.Escape(this.PraxisName),
                    this.MVZNummer,
                    System.Security.SecurityElement.Escape(this.Servername),
                    System.Security.SecurityElement.Escape(this.Port),
                    System.Security.SecurityElement.Escape(this.Guid),
                    System.Security.SecurityElement.Escape(this.IpAdresse)
                );
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return returnValue;
        }

        #region IDisposable Members

        /// <summary>
        /// Perform freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        [ComVisible(false)]
        public void Dispose()
        {
        }

        #endregion
    }
}
