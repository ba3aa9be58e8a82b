using System.Collections.Generic;
using System.Runtime.InteropServices;
using de.syriRia.Net;

namespace de.syriRia.PatListClient
{
	public delegate void ButtonPressedEventHandler(ButtonPressedEventArgs e);

	/// <summary>
	/// COM-Quellschnittstelle des Ereignisses ButtonPressed.
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ButtonPressedEvents
	{
		[DispId(1)]
		void ButtonPressed(ButtonPressedEventArgs e);
	}

	/// <summary>
	/// COM-Quellschnittstelle des Ereignisses Closed.
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFormClosedEvents
	{
		[DispId(1)]
		void Closed();
	}

	/// <summary>
	/// Macht aus einer Zeile der Serverantwort das Listenobjekt und liefert seine Id.
	/// </summary>
	public interface IDBObjectDeserializer
	{
		object Deserialize(string line, out int id);
	}

	/// <summary>
	/// Holt Id-Liste, Objekte und Suchergebnisse vom Server.
	/// </summary>
	public interface IDBObjectGetter
	{
		ServerResponse GetCurrentObjects(ColumnKeys sortColumn, int first, int count);
		ServerResponse GetObjectsByNameAndGivenName(string name, string givenName);
		int GetTotalCount();
		int GetCurrentObjectsSearch(string searchText, ColumnKeys sortColumn);
	}

	/// <summary>
	/// Spalten und Zellentexte einer Liste.
	/// </summary>
	public interface IDBObjectListInfo
	{
		List<DBObjectColumnInfo> ColumnInfos { get; set; }
		ColumnKeys DefaultSortColumn { get; set; }
		List<ColumnKeys> SortColumns { get; set; }
		string GetItemText(object wrapperObject, ColumnKeys columnTag, bool defaultValuesIfPatIsNull);
		ColumnKeys GetSortColumnFromSearchText(string text);
	}
}
