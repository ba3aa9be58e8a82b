/*
 * Describes how to call a waiting-room web service. SettingsObject wraps a WaitingRoom holding a
 * base URL, a request type and lists of header and content parameters. Each parameter names a
 * field and a type and says whether it is required. Header parameters add a fixed value, and
 * content parameters add a format.
 */
using de.syriRia.Common.Settings;
using de.syriRia.Settings.ModelClasses;
using System;
using System.Collections.Generic;
using System.Windows;

namespace de.syriRia.Settings.Wartezimmer_Models
{
	[Serializable]
	public class SettingsObject
	{
		public WaitingRoom WaitingRoom { get; set; }

	}

	public class HeaderParameter
	{
        public string Type { get; set; }
        public string Field { get; set; }
        public string Value { get; set; }
        public bool IsRequired { get; set; }
    }

    public class ContentParameter
    {
        public string Type { get; set; }
        public string Format { get; set; }
        public string Field { get; set; }
        public bool IsRequired { get; set; }
    }

    public class WaitingRoom
    {
        public string BaseURL { get; set; }
        public string RequestType { get; set; }        
        public List<HeaderParameter> HeaderParameter { get; set; }
        public List<ContentParameter> ContentParameter { get; set; }
    }
}
