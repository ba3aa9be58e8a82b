/*
 * Keeps one value per named OCR setting in a dictionary and exposes typed getters and setters for
 * those values. Initialize fills the dictionary from the static descriptor table, reads the
 * engine's current values and marks everything modified. Setters only change the dictionary and
 * raise the modified flag; UpdateEngine writes all values to the engine when both the modified and
 * can-update flags are set. Load and Save turn updating off while the serializer runs, then turn
 * it back on and push. Every public member first calls CheckIfOk on the owning engine.
 */
namespace Leadtools.Forms.Ocr.Professional
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Runtime.CompilerServices;
	using System.IO;
	using Leadtools.Forms.Ocr.Professional.Internal;

	public partial class OcrSettingManager : MarshalByRefObject, IOcrSettingManager
	{
		/// <summary>
		/// Engine that supplies the native handles and that values are read from and written to.
		/// </summary>
		private OcrEngine _engine;
		/// <summary>
		/// Setting values keyed by setting name, boxed as object; every descriptor name is added
		/// with null in Initialize.
		/// </summary>
		private Dictionary<string, object> _currentSettings;
		/// <summary>
		/// Setting names in the same order as MySettings.Settings, so an index in this array is
		/// also a descriptor index.
		/// </summary>
		private string[] _settingNames;
		/// <summary>
		/// When false, UpdateEngine does nothing; Load and Save clear it for the length of a
		/// serializer call.
		/// </summary>
		private bool _canUpdateEngine;
		/// <summary>
		/// Set by every setter and by Initialize; UpdateEngine needs it to be true before it writes
		/// to the engine.
		/// </summary>
		private bool _settingsModified;

		public unsafe virtual string[] GetSettingNames()
		{
			string[] result;
			CheckIfOk();
			// Returns the array built in Initialize itself, in descriptor order.
			result = this._settingNames;
			return result;
		}

		public unsafe virtual bool IsSettingNameSupported(string settingName)
		{
			bool result;
			CheckIfOk();
			// A null name throws ArgumentNullException from Dictionary.ContainsKey instead of
			// returning false.
			result = this._currentSettings.ContainsKey(settingName);
			return result;
		}

		public unsafe virtual IOcrSettingDescriptor GetSettingDescriptor(string settingName)
		{
			IOcrSettingDescriptor result;
			CheckIfOk();
			// GetSettingIndex throws for null or unknown names, so only known names reach the
			// descriptor table.
			result = Leadtools.Forms.Ocr.Professional.Internal.MySettings.Settings[this.GetSettingIndex(settingName)];
			return result;
		}

		public unsafe virtual int GetIntegerValue(string settingName)
		{
			int result;
			CheckIfOk();
			// Throws if the descriptor's declared type is not Integer; the returned index is not
			// used here.
			this.CheckSetting(settingName, OcrSettingValueType.Integer);
			result = Convert.ToInt32(this._currentSettings[settingName]);
			return result;
		}

		public unsafe virtual void SetIntegerValue(string settingName, int value)
		{
			CheckIfOk();
			// Stores the object returned by the three-argument CheckSetting overload, not the raw
			// argument.
			this._currentSettings[settingName] = this.CheckSetting(settingName, OcrSettingValueType.Integer, value);
			this._settingsModified = true;
		}

		public unsafe virtual int GetEnumValue(string settingName)
		{
			int result;
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.Enum);
			result = Convert.ToInt32(this._currentSettings[settingName]);
			return result;
		}

		public unsafe virtual void SetEnumValue(string settingName, string value)
		{
			CheckIfOk();
			// The string value goes through the typed check, and what it returns is stored;
			// GetEnumValue later needs that stored object to be convertible to int.
			this._currentSettings[settingName] = this.CheckSetting(settingName, OcrSettingValueType.Enum, value);
			this._settingsModified = true;
		}

		public unsafe virtual void SetEnumValue(string settingName, int value)
		{
			CheckIfOk();
			// Unlike the string overload, the int argument itself is stored and the check result
			// is ignored.
			this.CheckSetting(settingName, OcrSettingValueType.Enum, value);
			this._currentSettings[settingName] = value;
			this._settingsModified = true;
		}

		public unsafe virtual string GetEnumValueAsString(string settingName)
		{
			string result;
			CheckIfOk();
			int value = this.GetEnumValue(settingName);
			// The name was already checked by GetEnumValue, so this index is valid.
			int index = Array.IndexOf<string>(this._settingNames, settingName);
			OcrSettingDescriptor ss = (OcrSettingDescriptor)Leadtools.Forms.Ocr.Professional.Internal.MySettings.Settings[index];
			string[] valueNames = ss.GetEnumMemberFriendlyNames();

			if (ss.EnumIsFlags)
			{
				StringBuilder sb = new StringBuilder();
				int c = valueNames.Length;

				// Pre-increment starts i at 1, so friendly name i is tested against bit i-1 and
				// name 0 is kept as the no-bits text.
				for (int i = 0; ++i < c;)
				{
					int pow = (0 == i) ? 0 : 1 << (i - 1);

					int mask = pow;

					// Example with names None, A, B, C and value 5: i=1 tests mask 1 (set, A), i=2
					// tests mask 2 (clear), i=3 tests mask 4 (set, C), giving "A, C".
					if ((value & mask) == mask)
					{
						sb.Append(valueNames[i] + ", ");
					}
				}

				if (sb.Length > 0)
				{
					// Drops the final ", " separator.
					sb.Remove(sb.Length - 2, 2);
				}
				else
				{
					// No flag bit matched, so the first friendly name is used, e.g. "None" for
					// value 0.
					sb.Append(valueNames[0]);
				}

				result = sb.ToString();
			}
			else
			{
				// For plain enums the stored int is used directly as an index into the friendly
				// names.
				result = valueNames[value];
			}
			return result;
		}

		public unsafe virtual double GetDoubleValue(string settingName)
		{
			double result;
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.Double);
			result = Convert.ToDouble(this._currentSettings[settingName]);
			return result;
		}

		public unsafe virtual void SetDoubleValue(string settingName, double value)
		{
			CheckIfOk();
			// The value is checked first and only stored if the check does not throw.
			this.CheckSetting(settingName, OcrSettingValueType.Double, value);
			this._currentSettings[settingName] = value;
			this._settingsModified = true;
		}

		public unsafe virtual bool GetBooleanValue(string settingName)
		{
			bool result;
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.Boolean);
			result = Convert.ToBoolean(this._currentSettings[settingName]);
			return result;
		}

		public unsafe virtual void SetBooleanValue(string settingName, bool value)
		{
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.Boolean, value);
			this._currentSettings[settingName] = value;
			this._settingsModified = true;
		}

		public unsafe virtual char GetCharacterValue(string settingName)
		{
			char result;
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.Character);
			result = Convert.ToChar(this._currentSettings[settingName]);
			return result;
		}

		public unsafe virtual void SetCharacterValue(string settingName, char value)
		{
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.Character, value);
			this._currentSettings[settingName] = value;
			this._settingsModified = true;
		}

		public unsafe virtual string GetStringValue(string settingName)
		{
			string result = null;
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.String);

			// The "as" cast yields null for a null entry rather than throwing.
			result = this._currentSettings[settingName] as string;
			return result;
		}

		public unsafe virtual void SetStringValue(string settingName, string value)
		{
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.String, value);
			this._currentSettings[settingName] = value;
			this._settingsModified = true;
		}

		public unsafe virtual LogicalRectangle GetRectangleValue(string settingName)
		{
			LogicalRectangle result;
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.LogicalRectangle);
			// Unboxing cast; a null stored value would throw here.
			result = (LogicalRectangle)this._currentSettings[settingName];
			return result;
		}

		public unsafe virtual void SetRectangleValue(string settingName, LogicalRectangle value)
		{
			CheckIfOk();
			this.CheckSetting(settingName, OcrSettingValueType.LogicalRectangle, value);
			this._currentSettings[settingName] = value;
			this._settingsModified = true;
		}

		public unsafe virtual void SetValue(string settingName, string value)
		{
			CheckIfOk();
			// Untyped path: CheckSetting looks up the declared type and works on the string
			// against it.
			this._currentSettings[settingName] = this.CheckSetting(settingName, value);
			this._settingsModified = true;
		}

		public unsafe virtual void Load(Stream stream)
		{
			// While this is false, any UpdateEngine call during the serializer run does nothing.
			this._canUpdateEngine = false;

			try
			{
				// The null check sits inside try, so the finally block still restores the flag and
				// pushes pending changes.
				if (stream == null)
					throw new ArgumentNullException("stream");

				CheckIfOk();
				SettingSerializer.Load(this._engine, null, stream);
			}
			finally
			{
				// Runs even when loading fails, so the setting values are pushed to the engine if
				// they are marked modified.
				this._canUpdateEngine = true;
				UpdateEngine();
			}
		}

		public unsafe virtual void Load(string fileName)
		{
			this._canUpdateEngine = false;

			try
			{
				if (fileName == null)
					throw new ArgumentNullException("fileName");

				CheckIfOk();
				SettingSerializer.Load(this._engine, fileName, null);
			}
			finally
			{
				this._canUpdateEngine = true;
				UpdateEngine();
			}
		}

		public unsafe virtual void Save(Stream stream)
		{
			// Save follows the same suppress, then restore and push pattern as Load.
			this._canUpdateEngine = false;

			try
			{
				if (stream == null)
					throw new ArgumentNullException("stream");

				CheckIfOk();
				SettingSerializer.Save(this._engine, null, stream);
			}
			finally
			{
				this._canUpdateEngine = true;
				UpdateEngine();
			}
		}

		public unsafe virtual void Save(string fileName)
		{
			this._canUpdateEngine = false;

			try
			{
				if (fileName == null)
					throw new ArgumentNullException("fileName");

				CheckIfOk();
				SettingSerializer.Save(this._engine, fileName, null);
			}
			finally
			{
				this._canUpdateEngine = true;
				UpdateEngine();
			}
		}
		/// <summary>
		/// Only sets the engine; Initialize must run before any value accessor, since the
		/// dictionary and name array stay null until then.
		/// </summary>
		internal OcrSettingManager(OcrEngine engine)
		{
			this._engine = engine;
		}

		private OcrSettingManager()
		{
			//No-op
		}

		internal unsafe void Initialize()
		{
			// Fixed character array, trailing '\0' included, later stored as the
			// LanguagesPlusCharacters value when that setting exists.
			char[] orig_lang_chars = new char[]
			{
				'\u2446',
				'\u2447',
				'\u2448',
				'\u2449',
				'\0'
			};

			this._currentSettings = new Dictionary<string, object>();
			bool foundLanguagePlusChars = false;

			int settingsCount = Leadtools.Forms.Ocr.Professional.Internal.MySettings.Settings.Length;

			List<string> l = new List<string>();

			for (int i = 0; i < settingsCount; i++)
			{
				string name = Leadtools.Forms.Ocr.Professional.Internal.MySettings.Settings[i].Name;

				// Dictionary.Add throws if the descriptor table holds the same name twice.
				this._currentSettings.Add(name, null);
				l.Add(name);

				// Ordinal exact match on the name; only its presence is recorded here.
				if (String.Compare(name, "Language.LanguagesPlusCharacters") == 0)
				{
					foundLanguagePlusChars = true;
				}
			}

			this._settingNames = l.ToArray();

			// Setting some defaults
			this._currentSettings["Recognition.Zoning.DisableMultiThreading"] = false;
			this._currentSettings["SaveDocument.Save.Results"] = false;
			this._currentSettings["SaveDocument.Save.Results"] = false;
			this._currentSettings["Recognition.SpaceIsValidCharacter"] = false;

			// These default assignments happen before the engine values are read.
			GetAllSettingsFromEngine();

			if (foundLanguagePlusChars)
			{
				StringBuilder charBuilder = new StringBuilder();
				// Append(char[]) copies every element, the '\0' too, so the stored string has five
				// characters.
				charBuilder.Append(orig_lang_chars);
				// Assigned after the engine read, so this value replaces whatever that read stored
				// for the setting.
				this._currentSettings["Language.LanguagesPlusCharacters"] = charBuilder.ToString();
			}
			// Marks all values modified so the first UpdateEngine after initialization writes the
			// full set to the engine.
			this._settingsModified = true;
			this._canUpdateEngine = true;
		}

		internal unsafe void DeInitialize()
		{
		}

		private unsafe void CheckIfOk()
		{
			// Delegates the state check to the engine; every public accessor runs this before
			// touching the dictionary.
			this._engine.CheckStarted(false);
		}

		internal unsafe void UpdateEngine()
		{
			// Both flags must hold: nothing is written while Load or Save is running or when
			// nothing has changed.
			if (this._settingsModified && this._canUpdateEngine)
			{
				SetAllSettingsToEngine();
			}
		}

		private unsafe int GetSettingIndex(string settingName)
		{
			// Rejects null before the dictionary lookup, which would otherwise throw its own
			// exception.
			if (settingName == null)
				throw new ArgumentNullException("settingName");

			if (!this._currentSettings.ContainsKey(settingName))
				throw new ArgumentException("Invalid setting name: " + settingName, "settingName");

			// Position in the name array, which matches the position in MySettings.Settings.
			int result = Array.IndexOf<string>(this._settingNames, settingName);
			return result;
		}

		private unsafe object CheckSetting(string settingName, object value)
		{
			object result;
			int idx = GetSettingIndex(settingName);
			OcrSettingDescriptor ss = (OcrSettingDescriptor)Leadtools.Forms.Ocr.Professional.Internal.MySettings.Settings[idx];
			// Forwards to the typed overload using the descriptor's declared value type.
			result = CheckSetting(settingName, ss.ValueType, value);
			return result;
		}

		private unsafe int CheckSetting(string settingName, OcrSettingValueType valueType)
		{
			int result;
			int index = GetSettingIndex(settingName);
			OcrSettingValueType mySetting = Leadtools.Forms.Ocr.Professional.Internal.MySettings.Settings[index].ValueType;

			// Requested and declared types must be equal; the exception is raised with
			// "settingName" as the parameter name.
			if (valueType != mySetting)
			{
				throw new ArgumentException(String.Format("Mismatch setting value type for setting {0}, current type is {1}, it should be {2}", settingName, valueType, mySetting), "settingName");
			}
			// Returns the descriptor index; the typed getters ignore it.
			result = index;
			return result;
		}

		private unsafe void GetSettingHandle(tagRECSTSSTRUCT* root_of_query, sbyte* symb_name, tagRECSTSSTRUCT** ret_handle, int* has_setting)
		{
			tagRECERR rc = tagRECERR.RECERR_OK;

			// Looks up a setting handle under root_of_query by its symbolic name; has_setting
			// receives whether it was found.
			rc = NativeMethods.RecGetSettingHandle(this._engine.RecHelper, root_of_query, symb_name, ret_handle, has_setting);
			// Each native wrapper passes its return code to ExceptionHelper.Check right after the
			// call.
			ExceptionHelper.Check(rc);
		}

		private unsafe void GetSettingIntValue(tagRECSTSSTRUCT* sett, int* the_value)
		{
			tagRECERR rc = tagRECERR.RECERR_OK;

			rc = NativeMethods.RecGetSettingInt(this._engine.RecHelper, this._engine.SID, sett, the_value);
			ExceptionHelper.Check(rc);
		}

		private unsafe void GetSettingStringValue(tagRECSTSSTRUCT* sett, sbyte* the_value, uint the_value_count)
		{
			tagRECERR rc = tagRECERR.RECERR_OK;

			// The caller owns the byte buffer; the_value_count gives its size to the native call.
			rc = NativeMethods.RecGetSettingString(this._engine.RecHelper, this._engine.SID, sett, the_value, the_value_count);
			ExceptionHelper.Check(rc);
		}

		private unsafe void GetSettingUStringValue(tagRECSTSSTRUCT* sett, char* the_value, uint the_value_count)
		{
			tagRECERR rc = tagRECERR.RECERR_OK;

			// Wide-character version of the string read; the caller again owns the buffer and
			// gives its size.
			rc = NativeMethods.RecGetSettingUString(this._engine.RecHelper, this._engine.SID, sett, the_value, the_value_count);
			ExceptionHelper.Check(rc);
		}

		private unsafe void SetSettingIntValue(tagRECSTSSTRUCT* sett, int new_value)
		{
			tagRECERR rc = tagRECERR.RECERR_OK;

			// Writes one integer setting for the engine's SID through the setting handle.
			rc = NativeMethods.RecSetSettingInt(this._engine.RecHelper, this._engine.SID, sett, new_value);
			ExceptionHelper.Check(rc);
		}
	}
}
