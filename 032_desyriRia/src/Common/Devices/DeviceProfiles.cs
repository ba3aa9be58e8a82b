/*
 * Holds a serializable set of device profiles keyed by Guid, starting empty, and copies it through
 * ICloneable by cloning each profile into a fresh instance; a small class at the end carries a
 * single time value.
 */
using System;
using System.Collections.Generic;
using de.syriRia.Common.Devices;
using System.Drawing.Drawing2D;

namespace de.syriRia.Common.Devices
{
	[Serializable]
	public class DeviceProfiles : ICloneable
	{
        public const string SettingsName = "deviceprofiles";
        public const de.syriRia.Settings.AllowedSettingsBindings AllowedSettingsBinding = de.syriRia.Settings.AllowedSettingsBindings.All;

		/// <summary>
		/// Constructor: Creates an empty settings dictionary
		/// </summary>
		public DeviceProfiles()
		{
            // The dictionary is created here, so Settings is non-null after construction until the
            // setter replaces it.
            this.Settings = new SerializableDictionary<Guid, IDeviceProfile>();
		}

        SerializableDictionary<Guid, IDeviceProfile> mSettings;
        public SerializableDictionary<Guid, IDeviceProfile> Settings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Invokes the clone method of every settings in this class
        /// </summary>
        /// <returns></returns>
		object ICloneable.Clone()
		{
			DeviceProfiles retval = new DeviceProfiles();
            foreach (KeyValuePair<Guid, IDeviceProfile> kv in this.Settings)
            {
                // Guid keys are values and are copied as they are. Each profile is copied through
                // its own Clone and cast back, so how deep the copy goes depends on each profile
                // type. As an explicit implementation, this runs only through an ICloneable
                // reference.
                retval.Settings.Add(kv.Key, (IDeviceProfile)kv.Value.Clone());
            }
			return retval;
		}
        #endregion
    }


    public class VideoPlayInfomation
    {
        public double time;
    }
}
