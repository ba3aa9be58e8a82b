using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace de.syriRia.Common
{
	/// <summary>
	/// Eintrag einer Auswahlliste: ein Schlüssel und der angezeigte Name.
	/// </summary>
	public class ComboBoxItem<T>
	{
		public ComboBoxItem(T key, string displayName)
		{
			Key = key;
			DisplayName = displayName;
		}

		public T Key { get; private set; }
		public string DisplayName { get; private set; }

		public override string ToString()
		{
			return DisplayName;
		}
	}

	/// <summary>
	/// Drei zusammengehörige Werte.
	/// </summary>
	public class Triple<T1, T2, T3>
	{
		public Triple(T1 value1, T2 value2, T3 value3)
		{
			Value1 = value1;
			Value2 = value2;
			Value3 = value3;
		}

		public T1 Value1 { get; set; }
		public T2 Value2 { get; set; }
		public T3 Value3 { get; set; }
	}

	/// <summary>
	/// Kodierung der Werte im Datenstrom des StreamFormatter.
	/// </summary>
	public enum TypeCodeEx : byte
	{
		Empty = 0,
		Int16 = 7,
		Int32 = 9,
		Int64 = 11,
		DateTime = 16,
		String = 18,
		Guid = 19,
	}

	/// <summary>
	/// Ob der Code zur Laufzeit (nicht im Designer) läuft.
	/// </summary>
	public static class IsDesignMode
	{
		public static bool No
		{
			get { return LicenseManager.UsageMode != LicenseUsageMode.Designtime; }
		}
	}

	/// <summary>
	/// Daten der Farbauswahl (siehe <see cref="ColorPickerHandler"/>).
	/// </summary>
	public class ColorPickerArgs : EventArgs
	{
		public ColorPickerArgs(Color color)
		{
			Color = color;
		}

		public Color Color { get; private set; }
	}

	/// <summary>
	/// CRC-16 (CCITT, Polynom 0x1021, Startwert 0xFFFF).
	/// </summary>
	public static class Crc16
	{
		public static ushort ComputeCRC16(byte[] data, int offset, int count)
		{
			ushort crc = 0xFFFF;
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= (ushort)(data[i] << 8);
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
			}
			return crc;
		}
	}

	/// <summary>
	/// CRC-32 (IEEE 802.3).
	/// </summary>
	public static class Crc32
	{
		private static readonly uint[] sTable = CreateTable();

		private static uint[] CreateTable()
		{
			uint[] table = new uint[256];
			for (uint i = 0; i < 256; i++)
			{
				uint c = i;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
				table[i] = c;
			}
			return table;
		}

		public static uint ComputeCRC32(byte[] data)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in data)
				crc = sTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
			return crc ^ 0xFFFFFFFF;
		}
	}

	/// <summary>
	/// Binder für Daten älterer Programmversionen: die Versionsangaben der Assemblies werden
	/// übergangen und der Typ in den geladenen Assemblies gesucht.
	/// </summary>
	public class V1toV2Binder : SerializationBinder
	{
		private static readonly Regex sVersionInfo = new Regex(@",\s*(Version|Culture|PublicKeyToken)=[^,\]]*");

		public override Type BindToType(string assemblyName, string typeName)
		{
			string shortTypeName = sVersionInfo.Replace(typeName, "");
			string shortAssembly = new AssemblyName(assemblyName).Name;
			Type type = Type.GetType(shortTypeName + ", " + shortAssembly);
			if (type != null)
				return type;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(shortTypeName);
				if (type != null)
					return type;
			}
			return null;
		}
	}

	/// <summary>
	/// Binder für Daten von außen (Netz, fremde Einstellungsdateien): sucht die Typen wie V1toV2Binder,
	/// lässt aber nur die Typen des Programms (diese Assembly und die, die auf ihr aufbauen), Ausnahmen
	/// und die .NET-Typen zu, die diese enthalten; jeden anderen Typ weist er ab.
	/// </summary>
	public class AllowedTypesBinder : V1toV2Binder
	{
		private static readonly Type[] sFrameworkTypes = { typeof(object), typeof(Guid), typeof(DateTime), typeof(TimeSpan), typeof(decimal), typeof(Nullable<>),
			typeof(System.Net.IPAddress), typeof(System.Net.IPEndPoint), typeof(System.Security.Cryptography.RSAParameters), Type.GetType("System.UnitySerializationHolder") };
		private static readonly string sOwnAssembly = typeof(AllowedTypesBinder).Assembly.GetName().Name;

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = base.BindToType(assemblyName, typeName) ?? Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !IsAllowed(type))
				throw new SerializationException("Typ nicht zugelassen: " + typeName + ", " + assemblyName);
			return type;
		}

		private static bool IsAllowed(Type type)
		{
			if (type.IsArray)
				return IsAllowed(type.GetElementType());
			if (type.IsGenericType && !type.IsGenericTypeDefinition)
				return IsAllowed(type.GetGenericTypeDefinition()) && Array.TrueForAll(type.GetGenericArguments(), IsAllowed);
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Exception).IsAssignableFrom(type)
				|| type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic" || Array.IndexOf(sFrameworkTypes, type) >= 0
				|| type.Assembly.GetName().Name == sOwnAssembly || Array.Exists(type.Assembly.GetReferencedAssemblies(), a => a.Name == sOwnAssembly);
		}
	}

	/// <summary>
	/// Behälter der Benutzereinstellungen, die unter einer Kennung (Tag) beim Manager gespeichert werden.
	/// </summary>
	public abstract class UserSettingsContainer
	{
		protected UserSettingsContainer(Guid tag, IUserSettingsManager manager)
		{
			Tag = tag;
			Manger = manager;
		}

		public Guid Tag { get; private set; }

		public IUserSettingsManager Manger { get; private set; }

		public abstract bool Load();

		public abstract bool Save();
	}

	/// <summary>
	/// Liest einen Datenstrom nur vorwärts und höchstens length Bytes ab der aktuellen Position.
	/// </summary>
	public class ForwardStream : Stream
	{
		private readonly Stream mStream;
		private readonly long mLength;
		private long mPosition;

		public ForwardStream(Stream stream, long length)
		{
			mStream = stream;
			mLength = length;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { return mLength; } }

		public override long Position
		{
			get { return mPosition; }
			set { throw new NotSupportedException(); }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int n = mStream.Read(buffer, offset, (int)System.Math.Min(count, mLength - mPosition));
			mPosition += n;
			return n;
		}

		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
	}
}

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Dictionary, das sich mit dem XmlSerializer speichern lässt (Einträge als item/key/value).
	/// </summary>
	[XmlRoot("dictionary")]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{
		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			bool empty = reader.IsEmptyElement;
			reader.Read();
			if (empty)
				return;
			while (reader.NodeType != XmlNodeType.EndElement)
			{
				reader.ReadStartElement("item");
				reader.ReadStartElement("key");
				TKey key = (TKey)keySerializer.Deserialize(reader);
				reader.ReadEndElement();
				reader.ReadStartElement("value");
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
				Add(key, value);
				reader.ReadEndElement();
				reader.MoveToContent();
			}
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				writer.WriteStartElement("item");
				writer.WriteStartElement("key");
				keySerializer.Serialize(writer, pair.Key);
				writer.WriteEndElement();
				writer.WriteStartElement("value");
				valueSerializer.Serialize(writer, pair.Value);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
	}
}
