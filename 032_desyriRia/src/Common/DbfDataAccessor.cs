/*
 * Reads a dBASE-style table file that holds only character fields and exposes it as a forward-only
 * IDataReader. The constructor opens the file, and ReadHeader builds Table: two leading pseudo
 * columns for the record number and the deleted flag, then one string column per field descriptor.
 * Each Read goes through ReadRow, which fills RowValues for the next record in that same column
 * order. The IDataRecord getters index into RowValues by that ordinal. DeleteRow marks a record
 * deleted in place, and Close or Dispose release the stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;

namespace de.syriRia.Common
{
    public class DbfDataAccessor : IDataReader
    {
		/// <summary>
		/// Number of leading columns (RowNumber, RowDeleted) that are not stored in the file; field
		/// columns start at this ordinal in both Table and RowValues.
		/// </summary>
		private const int pseudoColumns	= 2;
		/// <summary>
		/// Byte found in place of a record's status byte once the data ends; ReadRow stops reading
		/// when it meets it.
		/// </summary>
		private const byte EndOfFile	= 0x1A;
		/// <summary>
		/// Status byte of a deleted record; DeleteRow writes it, and ReadRow either skips records
		/// that carry it or flags them.
		/// </summary>
		private const byte RecordDeleted= 0x2A;

		public string FileName {get; private set;}
		public List<string> Columns {get; set;}

		public DataTable Table {get; private set;}

		private Stream Stream {get; set;}

		/// <summary>
		/// Size of one record in bytes, including its leading status byte; the field data itself is
		/// RowSize-1 bytes.
		/// </summary>
		private int RowSize	{get; set;}
		/// <summary>
		/// Stream offset of the first record, taken just after the 0x0D field terminator.
		/// </summary>
		private int RecordStartPosition	{get; set;}
		public	int RowCount {get; private set;}

		private byte[] RowData {get; set;}
		/// <summary>
		/// Values of the current record in Table's column order: record number, deleted flag, then
		/// one trimmed string per field.
		/// </summary>
		private List<object> RowValues = new List<object>();
		/// <summary>
		/// Physical index of the current record; it starts at -1 so the first record read gets 0,
		/// and skipped deleted records still advance it.
		/// </summary>
		private int RowNumber = -1;

		private FileAccess mAccessMode = FileAccess.Read;

		/// <summary>
		/// When false, Read passes over records marked deleted instead of returning them.
		/// </summary>
		private bool ReadDeletedItems {get; set;}
		
		public DbfDataAccessor(string fileName)
			:this(fileName, FileAccess.Read, false)
		{
		}

		public DbfDataAccessor(string fileName, FileAccess access)
			:this(fileName, access, false)
		{
		}

		public DbfDataAccessor(string fileName, bool readDeletedItems)
			:this(fileName, FileAccess.Read, readDeletedItems)
		{
		}

		public DbfDataAccessor(string fileName, FileAccess access, bool readDeletedItems)
		{
			FileName = fileName;
			ReadDeletedItems = readDeletedItems;

			string tableName = Path.GetFileNameWithoutExtension(fileName);

			Table = new DataTable(tableName);

			// For a missing file the accessor stays closed (Stream is null) and Table has no
			// columns.
			if (!File.Exists(fileName))
			{
				return;
			}

			// Write alone is widened to ReadWrite because ReadHeader and Read must still read from
			// the stream.
			if (access == FileAccess.Write)
			{
				mAccessMode = FileAccess.ReadWrite;
			}
			else
			{
				mAccessMode = access;
			}
			Stream = new FileStream(fileName, FileMode.Open, mAccessMode, FileShare.ReadWrite);
			ReadHeader();
		}

		private void ReadHeader()
		{
            byte[] header	= new byte[32];
			byte[] tmp;

			// The fixed 32-byte header holds the version in byte 0, the record count in bytes 4-7,
			// the header size in bytes 8-9 and the record size in bytes 10-11.
			Stream.Read(header, 0, header.Length);

			byte version = header[0];

			if (version != 0x03)
			{
				throw new Exception(ResourceManager.GetResourceString("strIllegalDateFormat"));
			}

			tmp = new byte[3];
			Array.Copy(header, 1, tmp, 0, tmp.Length);

			RowCount		= BitConverter.ToInt32(header, 0x04);
			int HeaderSize	= BitConverter.ToInt16(header, 0x08);
			RowSize			= BitConverter.ToInt16(header, 0x0A);

			// The pseudo columns come first so that their ordinals 0 and 1 match the first two
			// entries ReadRow puts into RowValues.
			DataColumn col = new DataColumn("RowNumber", typeof(int));
			this.Table.Columns.Add(col);

			col				= new DataColumn("RowDeleted", typeof(bool));
			this.Table.Columns.Add(col);

			byte[] colData = new byte[32];
			// Each field descriptor is 32 bytes. The loop reads one byte to test for the 0x0D
			// terminator; if the byte is something else, it becomes the descriptor's first byte
			// and the other 31 are read after it.
			for (byte ch = (byte)Stream.ReadByte(); ch != 0x0D; ch = (byte)Stream.ReadByte())
			{
				string colName = null;
				colData[0] = ch;
				Stream.Read(colData, 1, colData.Length-1);
				// Name length is the count of bytes before the first zero byte, so a zero-padded
				// name ends there.
				int len = 0;
				for (int j = 0; j < colData.Length; j++)
				{
					if (colData[j] == 0)
					{
						break;
					}
					else
					{
						len++;
					}
				}
				colName = Encoding.ASCII.GetString(colData, 0, len);
				// Offset 11 holds the field type and offset 16 its width in bytes; the width
				// becomes MaxLength and later the slice width in ReadRow.
				char[] type =  type = Encoding.ASCII.GetChars(colData, 11, 1);
				if (type[0] != 'C')
				{
					throw new Exception("Only character types are supported.");
				}
				int size				= colData[16];
				col						= new DataColumn(colName, typeof(string));
				col.MaxLength			= size;
				this.Table.Columns.Add(col);
			}

			// The record area starts right where the descriptors end, after the terminator byte.
			RecordStartPosition				= (int)Stream.Position;
		}

		private bool ReadRow(int number)
		{
			if (number < -1 || number > RowCount)
			{
				throw new IndexOutOfRangeException();
			}

			// -1 means read on from the current stream position, which is how Read walks the
			// records in order. Otherwise the stream seeks to the record, e.g. record 3 with
			// RowSize 51 starts at RecordStartPosition + 153.
			if (number != -1)
			{
				Stream.Position					= RecordStartPosition + (number * RowSize);
			}
			RowData							= new byte[RowSize-1];
			RowValues.Clear();

			int markerByte					= Stream.ReadByte();

			if (!ReadDeletedItems)
			{
				// Each deleted record is skipped by seeking past its RowSize-1 data bytes to the
				// next status byte. RowNumber still counts it, so it keeps matching the record's
				// position in the file.
				while (markerByte == RecordDeleted)
				{
					Stream.Seek((RowSize-1), SeekOrigin.Current);

					markerByte				= Stream.ReadByte();

					RowNumber++;
				}
			}

			// -1 means end of stream; either marker ends reading, and Read then returns false.
			if (markerByte != EndOfFile && markerByte != -1)
			{
				RowData						= new byte[RowSize-1];
				RowValues.Clear();

				Stream.Read(RowData, 0, RowSize-1);

				RowNumber++;

				RowValues.Add(RowNumber);
				RowValues.Add((markerByte == RecordDeleted));

				int offset					= 0;
				// Fields lie back to back in the record, each MaxLength bytes wide, and offset
				// advances by that width, e.g. widths 10 and 20 read bytes 0-9 and 10-29 of
				// RowData.
				for (int j = pseudoColumns; j < this.Table.Columns.Count; j++)
				{
					DataColumn col			= Table.Columns[j];
					byte[] rowBytes			= new byte[col.MaxLength];
					Array.Copy(RowData, offset, rowBytes, 0, rowBytes.Length);
					int length				= col.MaxLength;
					// Trailing 0x20 padding is trimmed from the right until another byte is met,
					// e.g. "AB" followed by three spaces in a 5-byte field comes back as "AB".
					for (int i = col.MaxLength-1; i > 0; i--)
					{
						if (rowBytes[i] == 0x20)
						{
							length--;
						}
						else
						{
							break;
						}
					}
					string data				= Encoding.ASCII.GetString(rowBytes, 0, length);
					RowValues.Add(data);
					offset					+= rowBytes.Length;
				}
				
				return true;
			}
			else
			{
				return false;
			}
		}

		public void DeleteRow(int number)
		{
			if (number <= 0 && number > RowCount)
			{
				throw new ArgumentException();
			}

			// Writing needs an open stream that was opened with write access, that is, a
			// constructor given Write or ReadWrite.
			if (this.IsClosed || (mAccessMode & FileAccess.Write) == 0)
			{
				throw new System.Exception();
			}

			// Only the status byte at the record's start is overwritten, so the field data stays,
			// and a reader with ReadDeletedItems still returns the record flagged as deleted. E.g.
			// record 2 with RowSize 51 is at RecordStartPosition + 102.
			int position					= RecordStartPosition + (number * RowSize);
			Stream.Position					= position;
			Stream.WriteByte(RecordDeleted);			
		}

		#region IDataReader Members
	
		public void Close()
		{
			if (Stream != null)
			{
				Stream.Close();
			}
			// A null Stream is what IsClosed reports; RowCount and RowNumber are reset as well, so
			// a closed reader reports no records.
			Stream = null;
            RowCount = 0;
			RowNumber = -1;
		}

		public int Depth
		{
			get
			{
				return 1;
			}
		}

		public DataTable GetSchemaTable()
		{
			return GetSchemaTableFromDataTable(this.Table);
		}

		public bool IsClosed
		{
			get
			{
				return (Stream == null);
			}
		}

		/// <summary>
		/// The file holds a single result set, so there is never a next one.
		/// </summary>
		public bool NextResult()
		{
			return false;
		}

		public bool Read()
		{
			// Always continues sequentially from the current stream position.
			return ReadRow(-1);
		}

		public int RecordsAffected
		{
			get
			{
				// Returns the record count from the header, not a count of changed rows.
				return RowCount;
			}
		}

		#endregion

		#region Helper
		/// <summary>
		/// Builds the schema table described by SchemaTableColumn, with one row per column of
		/// table, including the two pseudo columns. ColumnSize defaults to -1 and is set to
		/// MaxLength only for string columns.
		/// </summary>
		private static DataTable GetSchemaTableFromDataTable(DataTable table)
		{
			if (table == null)
			{
				throw new ArgumentNullException("DataTable");
			}

			DataTable tableResult = new DataTable("SchemaTable");
			tableResult.Locale = System.Globalization.CultureInfo.InvariantCulture;
			DataColumn columnName = new DataColumn(SchemaTableColumn.ColumnName, typeof(string));
			DataColumn columnOrdinal = new DataColumn(SchemaTableColumn.ColumnOrdinal, typeof(int));
			DataColumn columnSize = new DataColumn(SchemaTableColumn.ColumnSize, typeof(int));
			DataColumn numericPrecision = new DataColumn(SchemaTableColumn.NumericPrecision, typeof(short));
			DataColumn numericScale = new DataColumn(SchemaTableColumn.NumericScale, typeof(short));
			DataColumn dataType = new DataColumn(SchemaTableColumn.DataType, typeof(Type));
			DataColumn providerType = new DataColumn(SchemaTableColumn.ProviderType, typeof(int));
			DataColumn isLong = new DataColumn(SchemaTableColumn.IsLong, typeof(bool));
			DataColumn allowDBNull = new DataColumn(SchemaTableColumn.AllowDBNull, typeof(bool));
			DataColumn isReadOnly = new DataColumn(SchemaTableOptionalColumn.IsReadOnly, typeof(bool));
			DataColumn isRowVersion = new DataColumn(SchemaTableOptionalColumn.IsRowVersion, typeof(bool));
			DataColumn isUnique = new DataColumn(SchemaTableColumn.IsUnique, typeof(bool));
			DataColumn isKey = new DataColumn(SchemaTableColumn.IsKey, typeof(bool));
			DataColumn isAutoIncrement = new DataColumn(SchemaTableOptionalColumn.IsAutoIncrement, typeof(bool));
			DataColumn baseSchemaName = new DataColumn(SchemaTableColumn.BaseSchemaName, typeof(string));
			DataColumn baseCatalogName = new DataColumn(SchemaTableOptionalColumn.BaseCatalogName, typeof(string));
			DataColumn baseTableName = new DataColumn(SchemaTableColumn.BaseTableName, typeof(string));
			DataColumn baseColumnName = new DataColumn(SchemaTableColumn.BaseColumnName, typeof(string));
			DataColumn autoIncrementSeed = new DataColumn(SchemaTableOptionalColumn.AutoIncrementSeed, typeof(long));
			DataColumn autoIncrementStep = new DataColumn(SchemaTableOptionalColumn.AutoIncrementStep, typeof(long));
			DataColumn defaultValue = new DataColumn(SchemaTableOptionalColumn.DefaultValue, typeof(object));
			DataColumn expression = new DataColumn(SchemaTableOptionalColumn.Expression, typeof(string));
			DataColumn columnMapping = new DataColumn(SchemaTableOptionalColumn.ColumnMapping, typeof(MappingType));
			DataColumn baseTableNamespace = new DataColumn(SchemaTableOptionalColumn.BaseTableNamespace, typeof(string));
			DataColumn baseColumnNamespace = new DataColumn(SchemaTableOptionalColumn.BaseColumnNamespace, typeof(string));
			columnSize.DefaultValue = -1;
			if (table.DataSet != null)
			{
				baseCatalogName.DefaultValue = table.DataSet.DataSetName;
			}
			baseTableName.DefaultValue = table.TableName;
			baseTableNamespace.DefaultValue = table.Namespace;
			isRowVersion.DefaultValue = false;
			isLong.DefaultValue = false;
			isReadOnly.DefaultValue = false;
			isKey.DefaultValue = false;
			isAutoIncrement.DefaultValue = false;
			autoIncrementSeed.DefaultValue = 0;
			autoIncrementStep.DefaultValue = 1;
			tableResult.Columns.Add(columnName);
			tableResult.Columns.Add(columnOrdinal);
			tableResult.Columns.Add(columnSize);
			tableResult.Columns.Add(numericPrecision);
			tableResult.Columns.Add(numericScale);
			tableResult.Columns.Add(dataType);
			tableResult.Columns.Add(providerType);
			tableResult.Columns.Add(isLong);
			tableResult.Columns.Add(allowDBNull);
			tableResult.Columns.Add(isReadOnly);
			tableResult.Columns.Add(isRowVersion);
			tableResult.Columns.Add(isUnique);
			tableResult.Columns.Add(isKey);
			tableResult.Columns.Add(isAutoIncrement);
			tableResult.Columns.Add(baseCatalogName);
			tableResult.Columns.Add(baseSchemaName);
			tableResult.Columns.Add(baseTableName);
			tableResult.Columns.Add(baseColumnName);
			tableResult.Columns.Add(autoIncrementSeed);
			tableResult.Columns.Add(autoIncrementStep);
			tableResult.Columns.Add(defaultValue);
			tableResult.Columns.Add(expression);
			tableResult.Columns.Add(columnMapping);
			tableResult.Columns.Add(baseTableNamespace);
			tableResult.Columns.Add(baseColumnNamespace);
			foreach (DataColumn sourceColumn in table.Columns)
			{
				DataRow row = tableResult.NewRow();
				row[columnName] = sourceColumn.ColumnName;
				row[columnOrdinal] = sourceColumn.Ordinal;
				row[dataType] = sourceColumn.DataType;
				if (sourceColumn.DataType == typeof(string))
				{
					row[columnSize] = sourceColumn.MaxLength;
				}
				row[allowDBNull] = sourceColumn.AllowDBNull;
				row[isReadOnly] = sourceColumn.ReadOnly;
				row[isUnique] = sourceColumn.Unique;
				if (sourceColumn.AutoIncrement)
				{
					row[isAutoIncrement] = true;
					row[autoIncrementSeed] = sourceColumn.AutoIncrementSeed;
					row[autoIncrementStep] = sourceColumn.AutoIncrementStep;
				}
				if (sourceColumn.DefaultValue != DBNull.Value)
				{
					row[defaultValue] = sourceColumn.DefaultValue;
				}
				row[columnMapping] = sourceColumn.ColumnMapping;
				row[baseColumnName] = sourceColumn.ColumnName;
				row[baseColumnNamespace] = sourceColumn.Namespace;
				tableResult.Rows.Add(row);
			}
			// Rows were added in column order, so a key column's ordinal is also its row index
			// here.
			foreach (DataColumn keyColumn in table.PrimaryKey)
			{
				tableResult.Rows[keyColumn.Ordinal][isKey] = true;
			}
			// Leaves every schema row in the Unchanged state.
			tableResult.AcceptChanges();
			return tableResult;
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			if (Stream != null)
			{
				Stream.Close();
			}
			Stream = null;
			RowCount = 0;
			RowData = null;
			// After Dispose RowValues is null, so the value getters can no longer be used.
			RowValues = null;
		}

		#endregion

		#region IDataRecord Members

		public int FieldCount
		{
			get
			{
				return this.Table.Columns.Count;
			}
		}

		public string GetName(int i)
		{
			return this.Table.Columns[i].ColumnName;
		}

		public int GetOrdinal(string name)
		{
			return this.Table.Columns[name].Ordinal;
		}

		public string GetString(int i)
		{
			if (this.Table.Columns[i].DataType == typeof(string))
			{
				// Index 1 holds a bool (the deleted flag).
				return (this.RowValues[i] as string);
			}
			else
			{
				// Non-string columns, that is the record number and the deleted flag, come back as
				// text, e.g. 0 as "0" and true as "True".
				return RowValues[i].ToString();
			}
		}

		public short GetInt16(int i)
		{
			// Type checks follow Table's column types; among the columns ReadHeader creates, only
			// RowNumber is Int32 and only RowDeleted is bool.
			if (this.Table.Columns[i].DataType == typeof(Int16))
			{
				return (short)this.RowValues[i];
			}
			throw new System.InvalidCastException();
		}

		public int GetInt32(int i)
		{
			if ((this.Table.Columns[i].DataType == typeof(Int32)) ||
				(this.Table.Columns[i].DataType == typeof(Int16)))
			{
				return (int)this.RowValues[i];
			}
			throw new InvalidCastException();
		}

		public Int64 GetInt64(int i)
		{
			if ((this.Table.Columns[i].DataType == typeof(Int64)) ||
				(this.Table.Columns[i].DataType == typeof(Int32)) ||
				(this.Table.Columns[i].DataType == typeof(Int16)))
			{
				return (Int64)this.RowValues[i];
			}
			throw new InvalidCastException();
		}

		public bool GetBoolean(int i)
		{
			// Of the columns ReadHeader creates, this matches only ordinal 1, the deleted flag.
			if (this.Table.Columns[i].DataType == typeof(bool))
			{
				return (bool)this.RowValues[i];
			}
			throw new InvalidCastException();
		}

		public object GetValue(int i)
		{
			return (this.RowValues[i]);
		}

		public int GetValues(object[] values)
		{
			// Copies as many values as both the array and the column list allow and returns that
			// count, e.g. a 5-slot array with 4 columns gets 4 values.
			for (int i = 0; i < System.Math.Min(values.Length, this.Table.Columns.Count); i++)
			{
				values[i] = this.RowValues[i];
			}
			return System.Math.Min(values.Length, this.Table.Columns.Count);
		}

		public bool IsDBNull(int i)
		{
			// Only a null entry counts as DB null.
			return this.RowValues[i] == null;
		}

		public object this[string name]
		{
			get
			{
				return this.GetValue(this.GetOrdinal(name));
			}
		}

		public object this[int i]
		{
			get
			{
				return this.GetValue(i);
			}
		}


		public IDataReader GetData(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string GetDataTypeName(int i)
		{
			return "CHARACTER";
		}

		public Type GetFieldType(int i)
		{
			return typeof(string);
		}


		public byte GetByte(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public char GetChar(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public DateTime GetDateTime(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public decimal GetDecimal(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public double GetDouble(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public float GetFloat(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public Guid GetGuid(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
    }
}
