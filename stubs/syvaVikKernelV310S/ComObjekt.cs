// Base of the VB6 COM stand-ins of syvaVikKernelV310S and dalvoTo (dalvoTo references this assembly): the property
// store of a stand-in object (values by name, case-insensitive as in VB6), its collections (positions from 1 or keys), and the
// object <-> XML conversion that the components' WandleXML functions do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace StandIn
{
	public abstract class ComObjekt
	{
		public readonly Dictionary<string, object> Werte = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		protected T Hole<T>(string name)
		{
			if (Werte.TryGetValue(name, out var v)) return Wandle<T>(v);
			var typ = typeof(T);
			if (typ.IsInterface && typ.GetCustomAttributes(typeof(CoClassAttribute), false).FirstOrDefault() is CoClassAttribute co
				&& typeof(IEnumerable).IsAssignableFrom(co.CoClass))
			{
				// collections of a VB6 object exist from its creation on
				var neu = Activator.CreateInstance(co.CoClass);
				Werte[name] = neu;
				return (T)neu;
			}
			return Wandle<T>(null);
		}

		protected void Setze(string name, object wert) => Werte[name] = wert;

		public static T Wandle<T>(object v)
		{
			var typ = typeof(T);
			if (v == null || v is DBNull || v is Missing) return typ == typeof(string) ? (T)(object)"" : default(T);
			if (v is T t) return t;
			if (typ.IsEnum) return (T)Enum.ToObject(typ, Convert.ToInt64(v, CultureInfo.InvariantCulture));
			if (typ == typeof(bool) && v is string s) return (T)(object)(s == "-1" || bool.TryParse(s, out var b) && b || s == "1");
			if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(typ)) return (T)Convert.ChangeType(v, typ, CultureInfo.InvariantCulture);
			if (typ == typeof(object)) return (T)v;
			return (T)v;
		}

		/// <summary>The object as XML: its values (and for collections its elements) under an element named after its class.</summary>
		public static string ZuXml(object obj)
		{
			return ZuElement(obj).ToString(SaveOptions.DisableFormatting);
		}

		static XElement ZuElement(object obj)
		{
			var name = obj == null ? "Nothing" : KlassenName(obj.GetType());
			var e = new XElement(name);
			if (obj is ComObjekt com)
			{
				foreach (var w in com.Werte)
				{
					if (w.Value is ComObjekt inner) e.Add(new XElement(w.Key, ZuElement(inner)));
					else if (w.Value != null && !(w.Value is Array)) e.Add(new XElement(w.Key, Convert.ToString(w.Value, CultureInfo.InvariantCulture)));
				}
				if (obj is IEnumerable liste) foreach (var el in liste) e.Add(ZuElement(el));
			}
			else if (obj != null) e.Value = Convert.ToString(obj, CultureInfo.InvariantCulture);
			return e;
		}

		static string KlassenName(Type t) => t.Name.EndsWith("Class") ? t.Name.Substring(0, t.Name.Length - 5) : t.Name;

		/// <summary>Fills obj (or, if it is null, a new object of the class the XML names) from XML made by ZuXml.</summary>
		public static void AusXml(string xml, ref object obj)
		{
			var e = XElement.Parse(xml);
			obj = AusElement(e, obj);
		}

		static object AusElement(XElement e, object obj)
		{
			if (obj == null)
			{
				var typ = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(r => r.Name == typeof(ComObjekt).Assembly.GetName().Name) || a == typeof(ComObjekt).Assembly)
					.SelectMany(a => a.GetTypes()).FirstOrDefault(t => !t.IsAbstract && typeof(ComObjekt).IsAssignableFrom(t) && KlassenName(t) == e.Name.LocalName);
				if (typ == null) return e.Value;
				obj = Activator.CreateInstance(typ);
			}
			var com = (ComObjekt)obj;
			var sammlung = obj as IComSammlung;
			foreach (var k in e.Elements())
			{
				if (sammlung != null && !k.HasAttributes && k.HasElements && k.Name.LocalName == sammlung.ElementName) sammlung.Anfuegen(AusElement(k, null));
				else if (k.HasElements) com.Werte[k.Name.LocalName] = AusElement(k.Elements().First(), null);
				else com.Werte[k.Name.LocalName] = k.Value;
			}
			return obj;
		}
	}

	public interface IComSammlung
	{
		string ElementName { get; }
		void Anfuegen(object element);
	}

	/// <summary>A VB6 collection class: elements in order, optional keys, positions from 1.</summary>
	public abstract class ComSammlung<T> : ComObjekt, IEnumerable, IComSammlung where T : class
	{
		public readonly List<T> Elemente = new List<T>();
		readonly List<string> mSchluessel = new List<string>();

		protected T Hinzu(T element, object key)
		{
			var k = key == null || key is Missing || Convert.ToString(key) == "" ? null : Convert.ToString(key);
			if (k != null && mSchluessel.Contains(k, StringComparer.OrdinalIgnoreCase))
				throw new ArgumentException("Dieser Schlüssel ist bereits einem Element dieser Auflistung zugeordnet");
			Elemente.Add(element);
			mSchluessel.Add(k);
			return element;
		}

		int Stelle(object index)
		{
			if (index is string k && !int.TryParse(k, out _))
				return mSchluessel.FindIndex(s => string.Equals(s, k, StringComparison.OrdinalIgnoreCase));
			int n = Convert.ToInt32(index) - 1;
			return n >= 0 && n < Elemente.Count ? n : -1;
		}

		protected T Element(object index)
		{
			int n = Stelle(index);
			if (n < 0) throw new IndexOutOfRangeException("Index außerhalb des gültigen Bereichs");
			return Elemente[n];
		}

		protected bool Entferne(object index)
		{
			int n = Stelle(index);
			if (n < 0) return false;
			Elemente.RemoveAt(n);
			mSchluessel.RemoveAt(n);
			return true;
		}

		protected int Anzahl => Elemente.Count;

		public IEnumerator GetEnumerator() => Elemente.GetEnumerator();

		string IComSammlung.ElementName => typeof(T).Name;
		void IComSammlung.Anfuegen(object element) => Hinzu((T)element, null);
	}
}
