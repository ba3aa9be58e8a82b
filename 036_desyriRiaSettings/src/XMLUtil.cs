/*
 * Helpers that turn XML strings into objects and back with a new XmlSerializer per call, plus
 * Base64 encoding of text through Encoding.Default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using de.syriRia.Settings.Terminland;

namespace de.syriRia.Settings
{
    public static class XMLUtil
    {
        public static TLVEvent TLVEventDeserialisieren(string xml)
        {	
			TLVEvent tlVEvent = null;

			XmlSerializer ser = new XmlSerializer(typeof(TLVEvent));
			using (TextReader reader = new StringReader(xml))
			{
				tlVEvent = (TLVEvent)ser.Deserialize(reader);
			}

			return tlVEvent;
        }

		/// <summary>
		/// The Base64 text is decoded with Encoding.Default before parsing, so it must have been
		/// produced by Encode, or with the same encoding, to round-trip.
		/// </summary>
		public static T ConvertBase64ToObject<T>(string itemBase64)
		{	
			XmlSerializer ser = new XmlSerializer(typeof(T));
			return (T)ser.Deserialize(new StringReader(Decode(itemBase64)));
		}

		/// <summary>
		/// Output keeps input order, and one malformed entry throws, discarding the whole list.
		/// </summary>
		public static List<T> ListeDeserialisieren<T>(List<string> onlineTermineXML)
		{
			var ret = new List<T>();
	
			XmlSerializer ser = new XmlSerializer(typeof(T));

			foreach (var xml in onlineTermineXML)
			{
				using (TextReader reader = new StringReader(xml))
				{
					T tlVEvent = (T)ser.Deserialize(reader);
					ret.Add(tlVEvent);
				}
			}

			return ret;
		}
		
		public static string Encode(string str)
        {
			return System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(str));
        }

		public static string Decode(string str)
        {
			return System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(str));
		}

		/// <summary>
		/// Each element becomes its own complete XML document in input order, which
		/// ListeDeserialisieren reverses.
		/// </summary>
		public static List<string> ListeSerialisieren<T>(List<T> liste)
		{
			var ret = new List<string>();

			XmlSerializer ser = new XmlSerializer(typeof(T));

			foreach (var ele in liste)
			{
				using (TextWriter writer = new StringWriter())
				{
					ser.Serialize(writer, ele);
					ret.Add(writer.ToString());
				}
			}

			return ret;
		}
	}
}
