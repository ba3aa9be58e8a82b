/*
 * Converts setting values between text, typed objects and the native engine, sharing the
 * _currentSettings cache keyed by setting name. GetValue renders a cached value as invariant text.
 * CheckSetting validates and parses an incoming value against its descriptor.
 * GetAllSettingsFromEngine fills the cache from the engine, reading only integer-like and string
 * settings. SetAllSettingsToEngine writes the integer-like cached values back and clears the
 * modified flag.
 */
namespace Leadtools.Forms.Ocr.Professional
{
	using System;
	using System.Globalization;
	using Leadtools.Forms.Internal;
	using Leadtools.Forms.Ocr.Professional.Internal;

	public partial class OcrSettingManager
	{
		public unsafe virtual OcrSettingValueType GetSettingValueType(string settingName)
		{
			CheckIfOk();
			return MySettings.Settings[GetSettingIndex(settingName)].ValueType;
		}

		/// <summary>The current value as text (invariant culture), the form SetValue and the settings file take.</summary>
		public unsafe virtual string GetValue(string settingName)
		{
			CheckIfOk();
			// A name with no cached value yields null.
			object value = this._currentSettings[settingName];
			if (value == null)
				return null;
			// Rectangles and booleans have their own StringHelper text forms. Everything else is
			// formatted with the invariant culture, so 1.5 becomes "1.5" under any culture.
			if (value is LogicalRectangle)
				return StringHelper.FromLogicalRectangle((LogicalRectangle)value);
			if (value is bool)
				return StringHelper.FromBoolean((bool)value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Checks value against the setting's descriptor (type, range, enum members, string length) and returns it in the
		/// setting's own type; text is parsed (an enum member may be given by its friendly name or its number).
		/// </summary>
		private unsafe object CheckSetting(string settingName, OcrSettingValueType valueType, object value)
		{
			// The two-argument overload gives the index of the setting's descriptor.
			OcrSettingDescriptor descriptor = MySettings.Settings[CheckSetting(settingName, valueType)];
			string text = value as string;
			switch (valueType)
			{
				case OcrSettingValueType.Integer:
					{
						int i = text != null ? int.Parse(text, CultureInfo.InvariantCulture) : Convert.ToInt32(value);
						// Both bounds are inclusive: with a range of 0 to 100, "100" passes and
						// "101" throws.
						if (i < descriptor.IntegerMinimumValue || i > descriptor.IntegerMaximumValue)
							throw new ArgumentOutOfRangeException("value", i, "Must be a value between " + descriptor.IntegerMinimumValue + " and " + descriptor.IntegerMaximumValue);
						return i;
					}
				case OcrSettingValueType.Enum:
					{
						int i;
						// Friendly names are tried first. If the friendly names are "A","B" with
						// values 0,2, then "B" gives 2, while "2" matches no name and is parsed as
						// the number 2.
						int member = text != null ? Array.IndexOf(descriptor.GetEnumMemberFriendlyNames(), text) : -1;
						if (member >= 0)
							i = descriptor.GetEnumMemberValues()[member];
						else
							i = text != null ? int.Parse(text, CultureInfo.InvariantCulture) : Convert.ToInt32(value);
						// Flags enums skip the member check, so any combination of bits is
						// accepted.
						if (!descriptor.EnumIsFlags && Array.IndexOf(descriptor.GetEnumMemberValues(), i) < 0)
							throw new ArgumentOutOfRangeException("value", i, "Not a member of setting " + settingName);
						return i;
					}
				case OcrSettingValueType.Double:
					{
						double d = text != null ? double.Parse(text, CultureInfo.InvariantCulture) : Convert.ToDouble(value);
						// The double range is inclusive at both ends.
						if (d < descriptor.DoubleMinimumValue || d > descriptor.DoubleMaximumValue)
							throw new ArgumentOutOfRangeException("value", d, "Must be a value between " + descriptor.DoubleMinimumValue + " and " + descriptor.DoubleMaximumValue);
						return d;
					}
				case OcrSettingValueType.Boolean:
					// bool.Parse accepts "true" or "false" in any letter case; other text throws
					// FormatException.
					return text != null ? bool.Parse(text) : Convert.ToBoolean(value);
				case OcrSettingValueType.Character:
					// Empty text gives '\0'; longer text keeps only its first character.
					return text != null ? (text.Length > 0 ? text[0] : '\0') : Convert.ToChar(value);
				case OcrSettingValueType.String:
					// Null is rejected only when the descriptor disallows it; the length limit
					// applies to non-null text.
					if (value == null && !descriptor.StringNullAllowed)
						throw new ArgumentNullException("value");
					if (text != null && text.Length > descriptor.StringMaximumLength)
						throw new ArgumentOutOfRangeException("value", text.Length, "Must not be longer than " + descriptor.StringMaximumLength);
					return text;
				default:
					// Rectangle types given as text are parsed; any other value is returned
					// unchanged.
					return text != null && (valueType == OcrSettingValueType.Rectangle || valueType == OcrSettingValueType.LogicalRectangle) ? (object)StringHelper.ToLogicalRectangle(text) : value;
			}
		}

		/// <summary>Reads every integer-like and string setting the engine has into the current values.</summary>
		private unsafe void GetAllSettingsFromEngine()
		{
			foreach (OcrSettingDescriptor descriptor in MySettings.Settings)
			{
				OcrSettingValueType type = descriptor.ValueType;
				// Category begin and end entries only group settings and have no engine value.
				if (type == OcrSettingValueType.CategoryBegin || type == OcrSettingValueType.CategoryEnd)
					continue;
				tagRECSTSSTRUCT* sett = null;
				int hasSetting = 0;
				using (String2Ansi name = new String2Ansi(descriptor.Name))
					GetSettingHandle(null, name, &sett, &hasSetting);
				// Settings the engine lacks are skipped and keep whatever value the cache already
				// holds.
				if (hasSetting == 0)
					continue;
				switch (type)
				{
					case OcrSettingValueType.Integer:
					case OcrSettingValueType.Enum:
					case OcrSettingValueType.Boolean:
					case OcrSettingValueType.Character:
						int i;
						GetSettingIntValue(sett, &i);
						// The engine holds these as integers: a boolean is any nonzero value, and
						// a character is the integer's code.
						this._currentSettings[descriptor.Name] = type == OcrSettingValueType.Boolean ? (object)(i != 0) : type == OcrSettingValueType.Character ? (object)(char)i : i;
						break;
					case OcrSettingValueType.String:
						// new string(char*) reads up to the first null character in the
						// 1024-character buffer.
						char* buffer = stackalloc char[1024];
						GetSettingUStringValue(sett, buffer, 1024);
						this._currentSettings[descriptor.Name] = new string(buffer);
						break;
				}
			}
		}

		/// <summary>Writes the integer-like current values back to the engine (the engine takes settings as integers).</summary>
		private unsafe void SetAllSettingsToEngine()
		{
			foreach (OcrSettingDescriptor descriptor in MySettings.Settings)
			{
				OcrSettingValueType type = descriptor.ValueType;
				object value = this._currentSettings[descriptor.Name];
				// Only integer-like types with a cached value are written.
				if (value == null || !(type == OcrSettingValueType.Integer || type == OcrSettingValueType.Enum || type == OcrSettingValueType.Boolean || type == OcrSettingValueType.Character))
					continue;
				tagRECSTSSTRUCT* sett = null;
				int hasSetting = 0;
				using (String2Ansi name = new String2Ansi(descriptor.Name))
					GetSettingHandle(null, name, &sett, &hasSetting);
				if (hasSetting != 0)
					SetSettingIntValue(sett, Convert.ToInt32(value));
			}
			// The flag is cleared after the loop whether or not every setting was found in the
			// engine.
			this._settingsModified = false;
		}
	}
}
