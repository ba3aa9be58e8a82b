/*
 * Wraps an ADO.NET provider factory and a connection string so callers can create connections,
 * commands, parameters and data adapters without naming a concrete provider. Commands are created
 * unbound. Each Execute method attaches the connection held by a Transaction, or a given
 * DbConnection, just before it runs, so the statement runs inside whatever System.Transactions
 * transaction that connection has enlisted in. The factory and connection string are set once in
 * the constructor and are the only state. The class also checks connectivity and tests whether two
 * connection strings address the same server and catalog.
 */
namespace de.syriRia.Common.Database
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using syriRia.Diagnostics;

	public class DbProvider
	{
		/// <summary>
		/// Resolves the factory by its invariant name through DbProviderFactories, which throws if
		/// that provider is not registered.
		/// </summary>
		public DbProvider(string providerInvariantName, string connectionString) :
			this(DbProviderFactories.GetFactory(providerInvariantName), connectionString)
		{
		}

		public DbProvider(DbProviderFactory dbProvider, string connectionString)
		{
			mConnectionString = connectionString;
			mDbProvider = dbProvider;
		}

		/// <summary>
		/// The returned connection is not opened; the caller owns it and must open and dispose it.
		/// </summary>
		public DbConnection CreateConnection()
		{
			DbConnection connection = mDbProvider.CreateConnection();
			connection.ConnectionString = mConnectionString;
			return connection;
		}

		public DbCommand CreateCommand()
		{
			return mDbProvider.CreateCommand();
		}

		/// <summary>
		/// The command has no connection yet; the Execute overloads assign one from the Transaction
		/// or connection passed to them.
		/// </summary>
		public DbCommand CreateCommand(string commandText)
		{
			DbCommand command = mDbProvider.CreateCommand();
			command.CommandText = commandText;
			return command;
		}

		/// <summary>
		/// Builds a command from the text and hands it to ExecuteQuery2 with no stopwatch,
		/// returning the filled table.
		/// </summary>
		public DataTable ExecuteQuery(string commandText, Transaction dbState)
		{
			return ExecuteQuery2(CreateCommand(commandText), dbState, null);
		}

		public object ExecuteScalar(string commandText, Transaction dbState)
		{
			return ExecuteScalar(CreateCommand(commandText), dbState);
		}

		public object ExecuteScalar(DbCommand command, Transaction dbState)
		{
			command.Connection = dbState.Connection;
			object ret = null;
			ret = command.ExecuteScalar();
			return ret;
		}

		public DbDataReader ExecuteDataReader(string commandText, Transaction dbState)
		{
			return ExecuteDataReader(CreateCommand(commandText), dbState);
		}

		/// <summary>
		/// The returned reader stays open on the transaction's connection, and the caller must
		/// dispose it.
		/// </summary>
		public DbDataReader ExecuteDataReader(DbCommand command, Transaction dbState)
		{
			DbDataReader ret = null;
			command.Connection = dbState.Connection;
			ret = command.ExecuteReader();
			return ret;
		}

		/// <summary>
		/// Fills a new DataTable through a provider data adapter. The finally block disposes the
		/// adapter even when Fill throws, while the command and connection are left to the caller.
		/// </summary>
		public DataTable ExecuteQuery2(DbCommand command, Transaction dbState, IStopwatch watch)
		{
			command.Connection = dbState.Connection;
			DataTable ret = new DataTable();
			DbDataAdapter da = null;
			try
			{
				da = mDbProvider.CreateDataAdapter();
				da.SelectCommand = command;
				da.Fill(ret);
			}
			finally
			{
				if (da != null)
				{
					da.Dispose();
					da = null;
				}
			}			
			return ret;
		}

		/// <summary>
		/// Unlike ExecuteQuery2, this returns the adapter undisposed, so the caller owns it and its
		/// lifetime.
		/// </summary>
		public DbDataAdapter CreateDataAdapter(DbCommand command, Transaction dbState, IStopwatch watch)
		{
			command.Connection = dbState.Connection;
			DbDataAdapter ret = null;
			ret = mDbProvider.CreateDataAdapter();
			ret.SelectCommand = command;
			return ret;
		}

		public int ExecuteNonQuery(string commandText, DbConnection dbConnection)
		{
			return ExecuteNonQuery(CreateCommand(commandText), dbConnection);
		}

		public int ExecuteNonQuery(string commandText, Transaction dbState)
		{
			return ExecuteNonQuery(CreateCommand(commandText), dbState);
		}

		public int ExecuteNonQuery(DbCommand command, Transaction dbState)
		{
			return ExecuteNonQuery(command, dbState.Connection);
		}

		/// <summary>
		/// Every ExecuteNonQuery overload ends here, and the return value is the provider's
		/// affected-row count.
		/// </summary>
		public int ExecuteNonQuery(DbCommand command, DbConnection dbConnection)
		{
			command.Connection = dbConnection;
			try
			{
				return command.ExecuteNonQuery();
			}
			catch (SqlException e)
			{
				throw e;
			}
		}

		/// <summary>
		/// DbType is not set here, so the provider infers it from the value's runtime type.
		/// </summary>
		public DbParameter CreateParameter(string parameterName, object value)
		{
			DbParameter param = mDbProvider.CreateParameter();
			param.IsNullable = true;
			param.ParameterName = parameterName;
			param.Value = value;
			param.Direction = ParameterDirection.Input;
			return param;
		}

		public DbParameter CreateParameter(string parameterName, DbType dbType, ParameterDirection direction)
		{
			DbParameter param = mDbProvider.CreateParameter();
			param.IsNullable = true;
			param.ParameterName = parameterName;
			param.DbType = dbType;
			param.Direction = direction;
			return param;
		}

		public bool ExistsID(string tableName, string columnName, int id, Transaction dbState)
		{
			bool exists = false;
			DbConnection con = dbState.Connection;
			// The statement stores the row count in the @Result output parameter. For example, two
			// matching rows give 2 and the method returns true, while zero rows give false.
			string sqlquery = string.Format("SET @Result = (SELECT COUNT(*) AS anzahl FROM {0} WHERE {0}.{1}={2})", tableName, columnName, id);
			DbCommand cmdExists = mDbProvider.CreateCommand();
			cmdExists.CommandText = sqlquery;
			cmdExists.Connection = con;
			cmdExists.Parameters.Add(this.CreateParameter("@Result", DbType.Int32, ParameterDirection.Output));
			cmdExists.ExecuteNonQuery(); 
			int result = (int) cmdExists.Parameters["@Result"].Value;
			if (result > 0)
				exists = true;
			return exists;
		}

		#region IDataProvider Members

		/// <summary>
		/// Opens and immediately disposes a fresh connection; any exception is logged and turned
		/// into false rather than thrown.
		/// </summary>
		public bool CanConnect
		{
			get
			{ 					
				bool ret = false;
				try
				{
					using (DbConnection connection = CreateConnection())
					{
						connection.Open();
					}
					ret = true;
				}
				catch (Exception exc)
				{
					Verboser.WriteLineError(exc);					
				}
				return ret;
			}
		}		

		/// <summary>
		/// Only a failure of Open is caught and logged; exceptions from creating the connection or
		/// assigning the connection string propagate to the caller.
		/// </summary>
		public static bool CanConnectTo(DbProviderFactory dbProviderFactory, string connectionString)
		{
			bool ret = false;
			using (DbConnection connection = dbProviderFactory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				try
				{
					connection.Open();
					ret = true;								
				}
				catch (Exception exc)
				{
					Verboser.WriteLineError(exc);
				}
			}
			return ret;
		}

		/// <summary>
		/// Compares only the Data Source and Initial Catalog of this provider's connection string
		/// and the given one, case-insensitively; credentials and other keys play no part.
		/// </summary>
		public bool IsSameDatabase(string connectionString)
		{				
			DbConnectionStringBuilder builderThis = mDbProvider.CreateConnectionStringBuilder();
			builderThis.ConnectionString = mConnectionString;
			string serverName = (string) builderThis["Data Source"];
			// The "(local)" prefix is replaced by the machine name and the rest is kept, so
			// "(local)\INST" becomes "<machine>\INST" and matches a string that names the machine
			// directly.
			if (serverName.StartsWith("(local)", StringComparison.InvariantCultureIgnoreCase))
			{
				serverName = string.Format("{0}{1}", Environment.MachineName, serverName.Substring("(local)".Length));				
			}			
			DbConnectionStringBuilder builderThis2 = mDbProvider.CreateConnectionStringBuilder();
			builderThis2.Add("Data Source", serverName);
			builderThis2.Add("Initial Catalog", builderThis["Initial Catalog"]);
			string keyThis = builderThis2.ToString();

			// Reuses the first builder to parse the other connection string; keyThis was already
			// captured from it.
			builderThis.ConnectionString = connectionString;
			serverName = (string) builderThis["Data Source"];
			if (serverName.StartsWith("(local)", StringComparison.InvariantCultureIgnoreCase))
			{
				serverName = string.Format("{0}{1}", Environment.MachineName, serverName.Substring("(local)".Length));				
			}									
			DbConnectionStringBuilder builder = mDbProvider.CreateConnectionStringBuilder();
			builder.Clear();
			builder.Add("Data Source", serverName);
			builder.Add("Initial Catalog", builderThis["Initial Catalog"]);
			string key = builder.ToString();
			return string.Compare(keyThis, key, true) == 0;
		}

		#endregion

		#region Fields
		private readonly DbProviderFactory mDbProvider;		
		private readonly string mConnectionString;			
		#endregion
	}
}
