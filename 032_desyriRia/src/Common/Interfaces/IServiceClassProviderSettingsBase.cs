namespace de.syriRia.Common.Interfaces
{
    using System;
    using System.Net;


    /// <summary>
    /// ServiceClassProviderSettingsBase stellt Settings für <see cref="">Client</see> Instanzen
    /// zur Verfügung. Die Bezeichnung der Settings ist Programmübergreifend und muß für proprietaere 
    /// Implementierungen um sogenannte Erweiterungsklassen angepaßt werden.
    /// </summary>
    public interface IServiceClassProviderSettingsBase 
        : System.ICloneable
    {
        #region properties

        /// <summary>
        /// Gets or sets title.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Both properties are read-only here; they are set by the implementing settings.
        /// </summary>
        bool EnableLog { get;}

        bool Blocked { get; }

        /// <summary>
        /// Defines the IPEndPoint in application and bussiness context.
        /// </summary>
        IPEndPoint EndPoint { get; set; }

        /// <summary>
        /// When true, the calling application entity title of a peer is checked.
        /// </summary>
        bool CheckCallingAE { get; set; }

        #endregion

    }
}
