// Stand-in for the ADO COM library (ADODB, msado15): the interop interfaces with the members 030 and 034 call, and plain managed
// classes behind them (CoClass) that execute through ADO.NET (System.Data.SqlClient) against the SQL Server of the connection string.
// _Recordset (and VBA._Collection) are built from 030's fragment 030_de/src/ADODB/SQLInterfaces.cs in its place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ADODB
{
	public enum CursorTypeEnum { adOpenUnspecified = -1, adOpenForwardOnly = 0, adOpenKeyset = 1, adOpenDynamic = 2, adOpenStatic = 3 }
	public enum LockTypeEnum { adLockUnspecified = -1, adLockReadOnly = 1, adLockPessimistic = 2, adLockOptimistic = 3, adLockBatchOptimistic = 4 }
	public enum CommandTypeEnum { adCmdUnspecified = -1, adCmdText = 1, adCmdTable = 2, adCmdStoredProc = 4, adCmdUnknown = 8 }
	public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1, adStateConnecting = 2, adStateExecuting = 4, adStateFetching = 8 }
	public enum CursorLocationEnum { adUseNone = 1, adUseServer = 2, adUseClient = 3 }
	public enum CursorOptionEnum { adHoldRecords = 256, adMovePrevious = 512, adBookmark = 8192, adApproxPosition = 16384, adUpdateBatch = 65536, adResync = 131072, adNotify = 262144, adFind = 524288, adSeek = 4194304, adIndex = 8388608, adAddNew = 16778240, adDelete = 16779264, adUpdate = 16809984 }
	public enum FieldAttributeEnum { adFldUnspecified = -1, adFldMayDefer = 2, adFldUpdatable = 4, adFldUnknownUpdatable = 8, adFldFixed = 16, adFldIsNullable = 32, adFldMayBeNull = 64, adFldLong = 128, adFldRowID = 256, adFldRowVersion = 512, adFldCacheDeferred = 4096, adFldIsChapter = 8192, adFldKeyColumn = 32768 }
	public enum EventStatusEnum { adStatusOK = 1, adStatusErrorsOccurred = 2, adStatusCantDeny = 3, adStatusCancel = 4, adStatusUnwantedEvent = 5 }
	public enum AffectEnum { adAffectCurrent = 1, adAffectGroup = 2, adAffectAll = 3, adAffectAllChapters = 4 }
	public enum DataTypeEnum { adEmpty = 0, adSmallInt = 2, adInteger = 3, adSingle = 4, adDouble = 5, adCurrency = 6, adDate = 7, adBSTR = 8, adBoolean = 11, adVariant = 12, adDecimal = 14, adTinyInt = 16, adBigInt = 20, adGUID = 72, adBinary = 128, adChar = 129, adWChar = 130, adNumeric = 131, adDBTimeStamp = 135, adVarChar = 200, adLongVarChar = 201, adVarWChar = 202, adLongVarWChar = 203, adVarBinary = 204, adLongVarBinary = 205 }
	public enum SchemaEnum { adSchemaTables = 20, adSchemaColumns = 4, adSchemaPrimaryKeys = 28 }

	[ComImport, Guid("00000550-0000-0010-8000-00AA006D2EA4")]
	public interface _Connection
	{
		int State { get; }
		int CommandTimeout { get; set; }
		string ConnectionString { get; set; }
		void Open([Optional] string ConnectionString, [Optional] string UserID, [Optional] string Password, int Options = -1);
		void Close();
		Recordset Execute(string CommandText, out object RecordsAffected, int Options = -1);
		Recordset OpenSchema(SchemaEnum Schema, [Optional] object Restrictions, [Optional] object SchemaID);
	}

	[ComImport, Guid("00000514-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(ConnectionClass))]
	public interface Connection : _Connection { }

	[ComImport, Guid("0000054E-0000-0010-8000-00AA006D2EA4")]
	public interface _Command
	{
		Connection ActiveConnection { get; set; }
		string CommandText { get; set; }
		int CommandTimeout { get; set; }
		CommandTypeEnum CommandType { get; set; }
		Recordset Execute(out object RecordsAffected, ref object Parameters, int Options = -1);
	}

	[ComImport, Guid("00000507-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(CommandClass))]
	public interface Command : _Command { }

	/// <summary>The base interface that the fragment's _Recordset names; the members the callers use stand in _Recordset.</summary>
	public interface Recordset21 { }

	[ComImport, Guid("00000535-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(RecordsetClass))]
	public interface Recordset : _Recordset { }

	[ComImport, Guid("00000564-0000-0010-8000-00AA006D2EA4")]
	public interface Fields : IEnumerable
	{
		int Count { get; }
		Field this[object Index] { get; }
	}

	[ComImport, Guid("00000569-0000-0010-8000-00AA006D2EA4")]
	public interface Field
	{
		string Name { get; }
		object Value { get; set; }
		DataTypeEnum Type { get; }
		int Attributes { get; }
		Properties Properties { get; }
	}

	[ComImport, Guid("00000504-0000-0010-8000-00AA006D2EA4")]
	public interface Properties
	{
		Property this[object Index] { get; }
	}

	[ComImport, Guid("00000503-0000-0010-8000-00AA006D2EA4")]
	public interface Property
	{
		string Name { get; }
		object Value { get; }
	}

	[ComImport, Guid("00000500-0000-0010-8000-00AA006D2EA4")]
	public interface Error
	{
		int Number { get; }
		string Description { get; }
		string Source { get; }
	}

	/// <summary>ADO connection on a SqlConnection; the OLE DB keywords of the ADO string (Provider, ...) are dropped.</summary>
	public class ConnectionClass : Connection
	{
		internal SqlConnection Sql;
		public int CommandTimeout { get; set; } = 30;
		public string ConnectionString { get; set; }
		public int State => Sql != null && Sql.State == System.Data.ConnectionState.Open ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed;

		public void Open(string ConnectionString = null, string UserID = null, string Password = null, int Options = -1)
		{
			if (!string.IsNullOrEmpty(ConnectionString)) this.ConnectionString = ConnectionString;
			var quelle = new DbConnectionStringBuilder { ConnectionString = this.ConnectionString ?? "" };
			var ziel = new SqlConnectionStringBuilder();
			foreach (string key in quelle.Keys)
			{
				// Keywords that SqlConnectionStringBuilder rejects, such as Provider, are skipped
				// here; real ADO instead loads the OLE DB provider named in the string.
				try { ziel[key] = quelle[key]; } catch (ArgumentException) { } // Provider and other OLE DB keywords
			}
			if (!string.IsNullOrEmpty(UserID)) ziel.UserID = UserID;
			if (!string.IsNullOrEmpty(Password)) ziel.Password = Password;
			Sql = new SqlConnection(ziel.ConnectionString);
			Sql.Open();
		}

		public void Close()
		{
			Sql?.Close();
			Sql = null;
		}

		internal SqlCommand NeuerBefehl(string text)
		{
			if (State != (int)ObjectStateEnum.adStateOpen) throw new InvalidOperationException("Die Verbindung ist geschlossen.");
			return new SqlCommand(text, Sql) { CommandTimeout = CommandTimeout };
		}

		public Recordset Execute(string CommandText, out object RecordsAffected, int Options = -1)
		{
			var rs = new RecordsetClass();
			// SqlDataAdapter.Fill returns the number of rows loaded, so an UPDATE or DELETE
			// reports 0 here; real ADO reports the rows affected. Options is ignored.
			RecordsAffected = rs.Lade(NeuerBefehl(CommandText), false);
			return rs;
		}

		public Recordset OpenSchema(SchemaEnum Schema, object Restrictions = null, object SchemaID = null)
		{
			// Only adSchemaPrimaryKeys works here, and any other schema throws; real ADO also
			// answers adSchemaTables and adSchemaColumns.
			if (Schema != SchemaEnum.adSchemaPrimaryKeys) throw new NotSupportedException(Schema.ToString());
			var rs = new RecordsetClass();
			rs.Lade(NeuerBefehl("SELECT k.TABLE_CATALOG, k.TABLE_SCHEMA, k.TABLE_NAME, k.COLUMN_NAME, k.ORDINAL_POSITION, k.CONSTRAINT_NAME AS PK_NAME " +
				"FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE k JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS c ON c.CONSTRAINT_NAME = k.CONSTRAINT_NAME " +
				"AND c.TABLE_NAME = k.TABLE_NAME WHERE c.CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY k.TABLE_NAME, k.ORDINAL_POSITION"), false);
			return rs;
		}
	}

	public class CommandClass : Command
	{
		public Connection ActiveConnection { get; set; }
		public string CommandText { get; set; }
		public int CommandTimeout { get; set; } = 30;
		public CommandTypeEnum CommandType { get; set; } = CommandTypeEnum.adCmdText;

		public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options = -1)
		{
			var cmd = ((ConnectionClass)ActiveConnection).NeuerBefehl(CommandText);
			cmd.CommandTimeout = CommandTimeout;
			if (CommandType == CommandTypeEnum.adCmdStoredProc) cmd.CommandType = System.Data.CommandType.StoredProcedure;
			var rs = new RecordsetClass();
			RecordsAffected = rs.Lade(cmd, false);
			return rs;
		}
	}

	/// <summary>Recordset over a DataTable filled by a SqlDataAdapter; Update/Delete write back through a SqlCommandBuilder.</summary>
	public class RecordsetClass : Recordset, Fields
	{
		DataTable mTabelle;
		SqlDataAdapter mAdapter;
		List<DataRow> mZeilen = new List<DataRow>();
		int mPos;
		object mFilter = "";

		public CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;
		public int State => mTabelle == null ? (int)ObjectStateEnum.adStateClosed : (int)ObjectStateEnum.adStateOpen;
		public bool BOF => mZeilen.Count == 0 || mPos < 0;
		public bool EOF => mZeilen.Count == 0 || mPos >= mZeilen.Count;
		public int RecordCount => mZeilen.Count;
		public Fields Fields => this;
		DataRow Aktuell => BOF || EOF ? throw new InvalidOperationException("BOF oder EOF ist True, oder der aktuelle Datensatz wurde gelöscht.") : mZeilen[mPos];

		public object Filter
		{
			get => mFilter;
			set { mFilter = value ?? ""; Sichtbar(); }
		}

		void Sichtbar()
		{
			var filter = mFilter as string;
			mZeilen = string.IsNullOrEmpty(filter) ? new List<DataRow>(mTabelle.Select()) : new List<DataRow>(mTabelle.Select(filter));
			mZeilen.RemoveAll(z => z.RowState == DataRowState.Deleted);
			mPos = 0;
		}

		internal int Lade(SqlCommand cmd, bool aenderbar)
		{
			mTabelle = new DataTable();
			mAdapter = new SqlDataAdapter(cmd) { MissingSchemaAction = MissingSchemaAction.AddWithKey };
			if (aenderbar) new SqlCommandBuilder(mAdapter);
			int n = mAdapter.Fill(mTabelle);
			mFilter = "";
			Sichtbar();
			return n;
		}

		public void Open(object Source = null, object ActiveConnection = null, CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, int Options = -1)
		{
			var conn = ActiveConnection as ConnectionClass;
			if (conn == null)
			{
				conn = new ConnectionClass();
				conn.Open(Convert.ToString(ActiveConnection));
			}
			Lade(conn.NeuerBefehl(Convert.ToString(Source)), LockType != LockTypeEnum.adLockReadOnly);
		}

		public void Close()
		{
			mTabelle = null;
			mAdapter = null;
			mZeilen.Clear();
		}

		/// <summary>
		/// FieldList and Values are ignored here; real ADO assigns them to the new record.
		/// </summary>
		public void AddNew(object FieldList = null, object Values = null)
		{
			var zeile = mTabelle.NewRow();
			mTabelle.Rows.Add(zeile);
			mZeilen.Add(zeile);
			mPos = mZeilen.Count - 1;
		}

		/// <summary>
		/// The Fields and Values arguments are ignored here, unlike real ADO, which assigns them
		/// before saving.
		/// </summary>
		public void Update(object Fields = null, object Values = null) => mAdapter.Update(mTabelle);

		public void Delete(AffectEnum AffectRecords = AffectEnum.adAffectCurrent)
		{
			Aktuell.Delete();
			mAdapter.Update(mTabelle);
			mZeilen.RemoveAt(mPos);
		}

		public void MoveFirst() => mPos = 0;
		public void MoveNext() => mPos = Math.Min(mPos + 1, mZeilen.Count);
		public void MoveLast() => mPos = mZeilen.Count - 1;
		/// <summary>
		/// Returns true for every option once a table is loaded; real ADO answers according to the
		/// cursor and lock type.
		/// </summary>
		public bool Supports(CursorOptionEnum CursorOptions) => mAdapter != null;

		// Fields
		int Fields.Count => mTabelle.Columns.Count;
		Field Fields.this[object Index] => new FieldClass(this, Index is string name ? mTabelle.Columns[name] : mTabelle.Columns[Convert.ToInt32(Index)]);
		IEnumerator IEnumerable.GetEnumerator()
		{
			foreach (DataColumn c in mTabelle.Columns) yield return new FieldClass(this, c);
		}

		sealed class FieldClass : Field, Properties
		{
			readonly RecordsetClass mRs;
			readonly DataColumn mSpalte;
			internal FieldClass(RecordsetClass rs, DataColumn spalte)
			{
				mRs = rs;
				mSpalte = spalte ?? throw new IndexOutOfRangeException("Das Feld gibt es in der Auflistung nicht.");
			}
			public string Name => mSpalte.ColumnName;
			public object Value
			{
				get => mRs.Aktuell[mSpalte];
				set => mRs.Aktuell[mSpalte] = value ?? DBNull.Value;
			}
			public int Attributes => (mSpalte.AutoIncrement ? (int)FieldAttributeEnum.adFldRowID : (int)FieldAttributeEnum.adFldUpdatable) | (mSpalte.AllowDBNull ? (int)FieldAttributeEnum.adFldIsNullable : 0);
			public DataTypeEnum Type
			{
				get
				{
					switch (System.Type.GetTypeCode(mSpalte.DataType))
					{
						case TypeCode.Int16: return DataTypeEnum.adSmallInt;
						case TypeCode.Int32: return DataTypeEnum.adInteger;
						case TypeCode.Int64: return DataTypeEnum.adBigInt;
						case TypeCode.Byte: return DataTypeEnum.adTinyInt;
						case TypeCode.Single: return DataTypeEnum.adSingle;
						case TypeCode.Double: return DataTypeEnum.adDouble;
						case TypeCode.Decimal: return DataTypeEnum.adNumeric;
						case TypeCode.Boolean: return DataTypeEnum.adBoolean;
						case TypeCode.DateTime: return DataTypeEnum.adDBTimeStamp;
						case TypeCode.String: return mSpalte.MaxLength > 0 && mSpalte.MaxLength < 8000 ? DataTypeEnum.adVarWChar : DataTypeEnum.adLongVarWChar;
						default: return mSpalte.DataType == typeof(Guid) ? DataTypeEnum.adGUID : DataTypeEnum.adVarBinary;
					}
				}
			}
			public Properties Properties => this;
			/// <summary>
			/// Only ISAUTOINCREMENT has a value here, and every other name gives a property whose
			/// Value is null; real ADO fills in the provider's properties and fails on unknown
			/// names.
			/// </summary>
			Property Properties.this[object Index] => new PropertyClass(Convert.ToString(Index),
				string.Equals(Convert.ToString(Index), "ISAUTOINCREMENT", StringComparison.OrdinalIgnoreCase) ? (object)mSpalte.AutoIncrement : null);
		}

		sealed class PropertyClass : Property
		{
			internal PropertyClass(string name, object value) { Name = name; Value = value; }
			public string Name { get; }
			public object Value { get; }
		}
	}

	/// <summary>Error of a connection, as the event handlers receive it.</summary>
	public class ErrorClass : Error
	{
		public int Number { get; set; }
		public string Description { get; set; }
		public string Source { get; set; }
	}
}
