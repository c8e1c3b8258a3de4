// Stand-in for System.Data.OleDb with the Jet provider (Mono's System.Data.OleDb is not implemented):
// the classes and members the programs call, handing the SQL on to SQLite through Mono.Data.Sqlite.
// A database file keeps its .mdb name; it behaves as Jet does where the code relies on it:
// backslash paths, COUNT(*) as Int32, OleDbException for a missing file or one that is no database.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Only four members of the real OleDbType enum, with the same values.
	/// </summary>
	public enum OleDbType { Integer = 3, Double = 5, Date = 7, VarWChar = 202 }

	public sealed class OleDbException : DbException
	{
		internal OleDbException(string message, Exception inner) : base(message, inner) { }

		internal static OleDbException From(SqliteException e)
		{
			return new OleDbException(e.Message, e);
		}
	}

	public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
	{
		public OleDbConnectionStringBuilder() { }
		public OleDbConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

		public string Provider
		{
			get { return TryGetValue("Provider", out object v) ? (string)v : ""; }
			set { this["Provider"] = value; }
		}

		public string DataSource
		{
			get { return TryGetValue("Data Source", out object v) ? (string)v : ""; }
			set { this["Data Source"] = value; }
		}
	}

	/// <summary>
	/// Unlike System.Data.OleDb, where OleDbConnection derives from DbConnection, this class
	/// implements only IDisposable, so it cannot be passed where a DbConnection or IDbConnection is
	/// expected; Open reads only Data Source and ignores Provider.
	/// </summary>
	public sealed class OleDbConnection : IDisposable
	{
		static readonly byte[] Header = Encoding.ASCII.GetBytes("SQLite format 3\0");
		internal SqliteConnection Sqlite;

		public OleDbConnection() { ConnectionString = ""; }
		public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

		public string ConnectionString { get; set; }

		public ConnectionState State
		{
			get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		/// <summary>Opens the file named by Data Source; Jet neither creates a missing file nor reads a foreign one.</summary>
		public void Open()
		{
			if (Sqlite != null)
				throw new InvalidOperationException("The connection is already open.");
			string path = new OleDbConnectionStringBuilder(ConnectionString).DataSource.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(path))
				throw new OleDbException("Could not find file '" + path + "'.", null);
			var head = new byte[Header.Length];
			using (var fs = File.OpenRead(path))
				if (fs.Read(head, 0, head.Length) != head.Length || !((IStructuralEquatable)head).Equals(Header, StructuralComparisons.StructuralEqualityComparer))
					throw new OleDbException("Unrecognized database format '" + path + "'.", null);
			var sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
			try
			{
				sqlite.Open();
			}
			catch (SqliteException e)
			{
				sqlite.Dispose();
				throw OleDbException.From(e);
			}
			Sqlite = sqlite;
		}

		public void Close()
		{
			if (Sqlite == null)
				return;
			Sqlite.Dispose();
			Sqlite = null;
		}

		public void Dispose()
		{
			Close();
		}
	}

	public sealed class OleDbParameter
	{
		public OleDbParameter() { }
		public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }

		public string ParameterName { get; set; }
		public OleDbType OleDbType { get; set; }
		public object Value { get; set; }
	}

	public sealed class OleDbParameterCollection : IEnumerable<OleDbParameter>
	{
		readonly List<OleDbParameter> _items = new List<OleDbParameter>();

		public int Count { get { return _items.Count; } }
		public OleDbParameter this[int index] { get { return _items[index]; } }

		public OleDbParameter Add(OleDbParameter value)
		{
			_items.Add(value);
			return value;
		}

		public OleDbParameter Add(string name, OleDbType dataType)
		{
			return Add(new OleDbParameter(name, dataType));
		}

		public OleDbParameter AddWithValue(string name, object value)
		{
			OleDbType type = value is DateTime ? OleDbType.Date : value is int ? OleDbType.Integer
				: value is double ? OleDbType.Double : OleDbType.VarWChar;
			return Add(new OleDbParameter(name, type) { Value = value });
		}

		public IEnumerator<OleDbParameter> GetEnumerator() { return _items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
	}

	/// <summary>
	/// The real OleDbCommand derives from DbCommand; this one does not, and has no CommandType,
	/// Transaction or CommandTimeout.
	/// </summary>
	public sealed class OleDbCommand : IDisposable
	{
		public OleDbCommand() : this(null, null) { }
		public OleDbCommand(string cmdText) : this(cmdText, null) { }
		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			Connection = connection;
			Parameters = new OleDbParameterCollection();
		}

		public string CommandText { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		/// <summary>The SQLite command for the text and parameters; Jet has no time zones, so dates go as they read.</summary>
		internal SqliteCommand ToSqlite()
		{
			if (Connection == null || Connection.Sqlite == null)
				throw new InvalidOperationException("The command requires an open and available Connection.");
			var cmd = new SqliteCommand(CommandText, Connection.Sqlite);
			foreach (OleDbParameter p in Parameters)
			{
				object value = p.Value is DateTime ? DateTime.SpecifyKind((DateTime)p.Value, DateTimeKind.Unspecified) : p.Value;
				// The parameter name goes to SQLite, which binds by name, and OleDbType is
				// ignored; the real OLE DB provider ignores names, binds ? placeholders by
				// position and converts values by OleDbType.
				cmd.Parameters.Add(new SqliteParameter(p.ParameterName) { Value = value ?? DBNull.Value });
			}
			return cmd;
		}

		public int ExecuteNonQuery()
		{
			using (var cmd = ToSqlite())
				try { return cmd.ExecuteNonQuery(); }
				catch (SqliteException e) { throw OleDbException.From(e); }
		}

		/// <summary>Jet gives whole numbers such as COUNT(*) as Int32, SQLite as Int64.</summary>
		public object ExecuteScalar()
		{
			using (var cmd = ToSqlite())
				try
				{
					object result = cmd.ExecuteScalar();
					return result is long l && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : result;
				}
				catch (SqliteException e) { throw OleDbException.From(e); }
		}

		public OleDbDataReader ExecuteReader()
		{
			var cmd = ToSqlite();
			try { return new OleDbDataReader(cmd.ExecuteReader(), cmd); }
			catch (SqliteException e) { cmd.Dispose(); throw OleDbException.From(e); }
		}

		public void Dispose() { }
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public OleDbCommand SelectCommand { get; set; }

		/// <summary>Adds the rows to the named table (created if missing); a closed connection is opened and closed again.</summary>
		public int Fill(DataSet dataSet, string srcTable)
		{
			OleDbConnection connection = SelectCommand.Connection;
			bool wasClosed = connection.State == ConnectionState.Closed;
			if (wasClosed)
				connection.Open();
			try
			{
				using (var cmd = SelectCommand.ToSqlite())
				using (var adapter = new SqliteDataAdapter(cmd))
					return adapter.Fill(dataSet, srcTable);
			}
			catch (SqliteException e)
			{
				throw OleDbException.From(e);
			}
			finally
			{
				if (wasClosed)
					connection.Close();
			}
		}

		public void Dispose() { }
	}

	/// <summary>Forward-only reader over the SQLite result.</summary>
	public sealed class OleDbDataReader : DbDataReader
	{
		readonly DbDataReader _r;
		readonly SqliteCommand _cmd;

		internal OleDbDataReader(DbDataReader reader, SqliteCommand cmd) { _r = reader; _cmd = cmd; }

		public override void Close() { _r.Close(); _cmd.Dispose(); }
		public override DataTable GetSchemaTable() { return _r.GetSchemaTable(); }
		public override bool Read() { return _r.Read(); }
		public override bool NextResult() { return _r.NextResult(); }
		public override int Depth { get { return _r.Depth; } }
		public override int FieldCount { get { return _r.FieldCount; } }
		public override bool HasRows { get { return _r.HasRows; } }
		public override bool IsClosed { get { return _r.IsClosed; } }
		public override int RecordsAffected { get { return _r.RecordsAffected; } }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
		public override string GetName(int ordinal) { return _r.GetName(ordinal); }
		public override int GetOrdinal(string name) { return _r.GetOrdinal(name); }
		public override string GetDataTypeName(int ordinal) { return _r.GetDataTypeName(ordinal); }
		public override Type GetFieldType(int ordinal) { return _r.GetFieldType(ordinal); }
		public override object GetValue(int ordinal) { return _r.GetValue(ordinal); }
		public override int GetValues(object[] values) { return _r.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return _r.IsDBNull(ordinal); }
		public override bool GetBoolean(int ordinal) { return _r.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return _r.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long offset, byte[] buffer, int bufferOffset, int length) { return _r.GetBytes(ordinal, offset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return _r.GetChar(ordinal); }
		public override long GetChars(int ordinal, long offset, char[] buffer, int bufferOffset, int length) { return _r.GetChars(ordinal, offset, buffer, bufferOffset, length); }
		public override DateTime GetDateTime(int ordinal) { return _r.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return _r.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return _r.GetDouble(ordinal); }
		public override float GetFloat(int ordinal) { return _r.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return _r.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return _r.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return _r.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return _r.GetInt64(ordinal); }
		public override string GetString(int ordinal) { return _r.GetString(ordinal); }
		public override IEnumerator GetEnumerator() { return ((IEnumerable)_r).GetEnumerator(); }
	}
}
