// Stand-in for the VB6 runtime type library (VBA): Collection (Add, Item, Count, Remove, enumeration; keys case-insensitive,
// positions from 1 as in VBA), ErrObject, VbMsgBoxStyle and the Conversion module that callers import with `using static`.
// _Collection itself is built from the fragment 030_de/src/ADODB/SQLInterfaces.cs in the ADODB stand-in (see ADODB.csproj).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VBA
{
	[ComImport, Guid("A4C4671C-499F-101B-BB78-00AA00383CBB"), CoClass(typeof(CollectionClass))]
	public interface Collection : _Collection { }

	public class CollectionClass : Collection
	{
		readonly List<KeyValuePair<string, object>> mListe = new List<KeyValuePair<string, object>>();

		int Stelle(object index)
		{
			if (index is string key)
			{
				int i = mListe.FindIndex(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));
				if (i < 0) throw new ArgumentException("Ungültiger Prozeduraufruf oder ungültiges Argument");
				return i;
			}
			int n = Convert.ToInt32(index) - 1;
			if (n < 0 || n >= mListe.Count) throw new IndexOutOfRangeException("Index außerhalb des gültigen Bereichs");
			return n;
		}

		public object Item(ref object Index) => mListe[Stelle(Index)].Value;

		public void Add(ref object Item, ref object Key, ref object Before, ref object After)
		{
			var key = Key == null || Key is Missing ? null : Convert.ToString(Key);
			if (key != null && mListe.Exists(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase)))
				throw new ArgumentException("Dieser Schlüssel ist bereits einem Element dieser Auflistung zugeordnet");
			var eintrag = new KeyValuePair<string, object>(key, Item);
			if (Before != null && !(Before is Missing)) mListe.Insert(Stelle(Before), eintrag);
			else if (After != null && !(After is Missing)) mListe.Insert(Stelle(After) + 1, eintrag);
			else mListe.Add(eintrag);
		}

		public int Count() => mListe.Count;

		public void Remove(ref object Index) => mListe.RemoveAt(Stelle(Index));

		public IEnumerator GetEnumerator()
		{
			foreach (var e in mListe) yield return e.Value;
		}
	}

	[ComImport, Guid("A4C466B8-499F-101B-BB78-00AA00383CBB")]
	public interface ErrObject
	{
		int Number { get; set; }
		string Description { get; set; }
	}

	/// <summary>The error a VB6 component reports to its error events.</summary>
	public class ErrObjectClass : ErrObject
	{
		public int Number { get; set; }
		public string Description { get; set; }
	}

	public enum VbMsgBoxStyle
	{
		vbOKOnly = 0, vbOKCancel = 1, vbAbortRetryIgnore = 2, vbYesNoCancel = 3, vbYesNo = 4, vbRetryCancel = 5,
		vbCritical = 16, vbQuestion = 32, vbExclamation = 48, vbInformation = 64
	}

	/// <summary>The VBA conversion module; 030 imports it (`using static VBA.Conversion`) but calls none of its functions.</summary>
	public static class Conversion { }
}
