/*
 * Declares access to database-backed values addressed by table id and column index. Callers walk
 * the data with DoForeach callbacks, read and write single values, and compare current values
 * against original ones through GetOriginalValue and IsDirty.
 */
using de.syriRia.Common.ValueTypes;

namespace de.syriRia.Common.Database
{
	public interface IDBBase
	{
		/// <summary>
		/// The DoForeach overloads share the value and class callbacks, topDown and userData; they
		/// differ by an optional table name and id and an explicit DoForeachStack.
		/// </summary>
		void DoForeach(DBBaseBase.DoForeachValueCallback valueCallback, DBBaseBase.DoForeachClassCallback classCallback, bool topDown, object userData);
		void DoForeach(string tablename, int tableid, DBBaseBase.DoForeachValueCallback valueCallback, DBBaseBase.DoForeachClassCallback classCallback, bool topDown, object userData);
		void DoForeach(DBBaseBase.DoForeachStack sp, DBBaseBase.DoForeachValueCallback valueCallback, DBBaseBase.DoForeachClassCallback classCallback, bool topDown, object userData);
		void DoForeach(string tablename, int tableid, DBBaseBase.DoForeachStack sp, DBBaseBase.DoForeachValueCallback valueCallback, DBBaseBase.DoForeachClassCallback classCallback, bool topDown, object userData);
		string GetTablename();
		string[] GetColumnnames(int tableid);
		void SetValue(int index, object value);
		void SetValue(int tableid, int index, object value);
		void SetValue(int tableid, int index, DBBaseBase value);
		object GetValue(int index);
		/// <summary>
		/// Unlike the single-index GetValue, this overload takes a table id and a wantsID switch.
		/// </summary>
		object GetValue(int tableid, int index, bool wantsID);
		object GetOriginalValue(int tableid, int index);
		IDBValue GetBaseValue(int tableid, int index);
		void SetBaseValue(int tableid, int index, IDBValue value);
		bool HasValue(int tableid, int index);
		bool IsDirty(int tableid, int index);
	}
}
