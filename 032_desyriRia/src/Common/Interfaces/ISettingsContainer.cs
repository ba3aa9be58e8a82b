using System;
using de.syriRia.Settings;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// ISettingsContainer must be implemented by all classes that contain <see cref="ISettingsProvider"/>s instances.
	/// </summary>
	public interface ISettingsContainer
	{
        object GetSetting(Type type) ;
		/// <summary>
		/// AddSetting inserts a new instance; SetSetting replaces the one of the same type.
		/// </summary>
		void AddSetting(object value);
        void SetSetting(object value);
        void RemoveSetting(Type type);
    }
}
