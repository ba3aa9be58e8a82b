/*
 * Reads a text configuration file and returns one CFGItem for each "[DB]" section that supplies
 * the required keys. Read scans the file line by line. Each "[DB]" header starts a new item, and
 * the "key = value" lines after it fill that item's private fields until an empty line, the end of
 * the file or the next header. The item is kept only when its required-key counter reaches zero.
 * Key is the only settable property, and Read leaves it unset.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace de.syriRia.Common.PlugIn
{
	/// <summary>        
	/// Hilfsklasse, die Verbindungsinformationen liest.
	/// </summary>
	public class CFGItem
	{
		private string mKey;
		private string mConnectionString;
		private string mName;
		private string mStrasse;
		private string mPlz;
		private string mOrt;
		private string mDisplayName;
		private string mProdukt;
		private string mProduktKey;
		private string mContainerPath;
		private int mContainerSize;

		/// <summary>        
		/// Liest das Config von einem angegebenen Pfad.
		/// </summary>
		public static CFGItem[] Read(string cfgName, string baseDirectory)
		{
			List<CFGItem> list = new List<CFGItem>();

			// A name without an extension gets ".cfg" appended, so "db" becomes "db.cfg", while
			// "db.ini" stays as given.
			if (!Path.HasExtension(cfgName)) cfgName += ".cfg";

			string pathConfigFile = Path.Combine(baseDirectory, cfgName);
			string line = "";
			int load;
			const int loadside = 4;
			// A missing file produces an empty array, not an exception.
			if (File.Exists(pathConfigFile))
			{
				using (StreamReader reader = new StreamReader(pathConfigFile, System.Text.Encoding.Default))
				{
					line = reader.ReadLine();
					while (line != null)
					{
						//erst mal in aller ruhe die gueltige[db]sectionheadtail suchen
						if (line.ToUpper() == "[DB]")
						{
							line = reader.ReadLine();
							// Counts down once for each PRODUCT, CONNECTIONSTRING, DISPLAYNAME or
							// NAME line. It counts lines, not distinct keys, so the item is kept
							// once four such lines have been seen.
							load = loadside;
							CFGItem dbpara = new CFGItem();
							// Stops at an empty line or the next header. In the header case, line
							// still holds "[DB]", so the outer loop handles it without reading
							// another line.
							for (; (!String.IsNullOrEmpty(line)) && (line.ToUpper() != "[DB]"); line = reader.ReadLine())
							{
								// Splits only on the first '=', so values may contain '='. Keys
								// match case-insensitively after trimming, and unknown keys are
								// ignored.
								string[] l = line.Split(new char[] { '=' }, 2);
								for (int i = 0; i < l.Length; i++)
								{
									l[i] = l[i].Trim();
								}
								if (l.Length != 0)
								{
									switch (l[0].ToUpper())
									{
										case "PRODUCT":
											dbpara.mProdukt = l[1];
											load--;
											break;
										case "PRODUCTKEY":
											dbpara.mProduktKey = l[1];
											break;
										case "CONNECTIONSTRING":
											dbpara.mConnectionString = l[1];
											load--;
											break;
										case "DISPLAYNAME":
											dbpara.mDisplayName = l[1];
											load--;
											break;
										case "NAME":
											dbpara.mName = l[1];
											load--;
											break;
										case "ZIP":
											dbpara.mPlz = l[1];
											break;
										case "CITY":
											dbpara.mOrt = l[1];
											break;
										case "STREET":
											dbpara.mStrasse = l[1];
											break;
										case "CONTAINERPATH":
											dbpara.mContainerPath = l[1];
											break;
										case "CONTAINERSIZE":
											int result;
											if (int.TryParse(l[1], out result))
												dbpara.mContainerSize = result;
											else
											{
												// An unparsable size falls back to 650. Without a
												// CONTAINERSIZE line the field stays 0.
												dbpara.mContainerSize = 650;
											}
											break;
									}
								}
							}
							if (load == 0) list.Add(dbpara);
						}
						else
							line = reader.ReadLine();
					}
				}
			}

			return list.ToArray();
		}

		private CFGItem()
		{
		}

		/// <summary></summary>
		public string Key
		{
			get { return mKey; }
			set { mKey = value; }
		}

		/// <summary></summary>
		public string ConnectionString { get { return mConnectionString; } }

		/// <summary></summary>
		public string Name { get { return mName; } }

		/// <summary></summary>
		public string Strasse { get { return mStrasse; } }

		/// <summary></summary>
		public string Plz { get { return mPlz; } }

		/// <summary></summary>
		public string Ort { get { return mOrt; } }

		/// <summary></summary>
		public string DisplayName { get { return mDisplayName; } }

		/// <summary></summary>
		public string Produkt { get { return mProdukt; } }

		/// <summary></summary>
		public string ProduktKey { get { return mProduktKey; } }

		/// <summary></summary>
		public string ContainerPath { get { return mContainerPath; } }

		/// <summary></summary>
		public int ContainerSize { get { return mContainerSize; } }
	}
}
