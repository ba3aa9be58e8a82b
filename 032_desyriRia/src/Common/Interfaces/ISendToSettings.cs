/*
 * Declares a cloneable list of send-to targets with a warning limit. Each cloneable item holds an
 * executable path and icon, parameters, a display name, whether it accepts several documents, and
 * the separator placed between them.
 */
namespace de.syriRia.Common.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Summary von ISendToSettings.
    /// </summary>
    public interface ISendToSettings
        : System.Collections.Generic.IList<ISendToSettingsItem>, System.ICloneable
    {
        int ShowWarningLimit { get; set; }

    }

    public interface ISendToSettingsItem : System.ICloneable
    {
        System.Drawing.Icon ExecutableIcon { get; set; }

        string ExecutablePath { get; set; }

        string Parameters { get; set; }

        string DisplayName { get; set; }

        bool CanMultiDocuments { get; set; }

        string DocumentSeperator { get; set; }

    }
}
