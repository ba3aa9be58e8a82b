using System;
using System.ComponentModel.Design;
using de.syriRia.Common.Settings;
using System.Collections.Generic;
using System.ComponentModel;

namespace de.syriRia.Common.Design
{
    /// <summary>
    /// The GDTSessionCollectionEditor is used for editing the 
    /// GDTSessions object in the Settings.
    /// </summary>
    public class GDTSessionCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// The GDTSessionCollectionEditor constructor takes a type
        /// parameter. You can use typeof() to get the Type.
        /// </summary>
        /// <param name="type">Type of the collection</param>
        public GDTSessionCollectionEditor(Type type):base(type)
        { }

        /// <summary>
        /// Passes the company list of the settings service to the sessions before editing the list
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">Value</param>
        /// <returns>A new list with the edited sessions</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
            object value)
        {
            object obj;
            // Only a List<ToolSessionSettings> receives the company list; other values go straight
            // to the base editor.
            if (value is List<ToolSessionSettings>) {
                List<ToolSessionSettings> sessionSettings = value as List<ToolSessionSettings>;

                if (provider != null) {

                    // Without the settings service or a Dictionary of companies, the sessions keep
                    // their current Firmen.
                    ISettingsService specialService = provider.GetService(typeof(ISettingsService)) as ISettingsService;

                    // Is there a special service?
                    if (specialService != null)
                    {
                        // Fetch the companies and send them to the sessions
                        Dictionary<string, string> faxaccounts = specialService.GetInformation("Firmen") as Dictionary<string, string>; 
                        if (faxaccounts != null)
                        {
                            foreach (ToolSessionSettings session in sessionSettings) {
                                // Every session gets the same dictionary instance.
                                session.Firmen = faxaccounts;
                            }
                        }
                    }
                }
            }

            // Let the default implementation occur.
            obj=base.EditValue(context, provider, value);
            // A new list gives the property a changed reference. If the base result is not a
            // List<ToolSessionSettings>, the constructor receives null and throws
            // ArgumentNullException.
            return new List<ToolSessionSettings>(obj as List<ToolSessionSettings>);
        }

        /// <summary>
        /// Create an instance of a ToolSessionSettings object
        /// </summary>
        /// <param name="itemType">Type of item in the effective collection</param>
        /// <returns>TOOL session</returns>
        protected override object CreateInstance(Type itemType)
        {
            ISettingsService settings = null; 
            settings = GetService(typeof(ISettingsService))
                as ISettingsService;
            
            // New items are created by the settings service as ToolSessionSettings, so it must be
            // available through GetService.
            object obj =settings.CreateInstance(typeof(ToolSessionSettings));
            
            // Return the new instance object
            return obj;
        }

        /// <summary>
        /// Set the items in the collection
        /// </summary>
        /// <param name="editValue">Our settings collection</param>
        /// <param name="value">Array of new items</param>
        /// <returns>The collection with the new items</returns>
        protected override object SetItems(object editValue, object[] value)
        {
            return base.SetItems(editValue, value);
        }

        /// <summary>
        /// Destroy an instance
        /// </summary>
        /// <param name="instance">Our item to be destroyed</param>
        protected override void DestroyInstance(object instance)
        {
            base.DestroyInstance(instance);
        }

        /// <summary>
        /// Get our items
        /// </summary>
        /// <param name="editValue">Our settings collection</param>
        /// <returns>The items of the collection</returns>
        protected override object[] GetItems(object editValue)
        {
            return base.GetItems(editValue);
        }
    }


}
