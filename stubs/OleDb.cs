// Stand-in for System.Data.OleDb, the Access/OleDb host through which the program reaches its
// database. Mono does not implement OleDb (OleDbConnection throws NotImplementedException), so
// these types, compiled into the program, take the place of System.Data's and hand every
// statement on to SQLite through Mono.Data.Sqlite. Only the members that the files of src/ call.
//
// - The connection string stays Access-style ("Provider=...;Data Source=<file>"); Data Source names
//   the database file, a relative name being taken beside the program. When the file is missing,
//   Open makes it from Scheduler.sql, the schema script copied beside the program.
// - The given SQL stays as written; where Access SQL is not SQLite's the statement is adapted:
//   "DELETE * FROM" loses its "*", and the "?" placeholders are bound by position, as OleDb does.
// - Dates written as text in the current culture (as Access takes them) are read back by
//   GetDateTime in that culture.
// - A failed statement raises, as OleDb does.
namespace System.Data.OleDb
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;

	public class OleDbConnection
	{
		private string connectionString = "";
		internal SqliteConnection sqlite;
		internal ArrayList readers = new ArrayList();

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		public void Open()
		{
			string file = DataSource();
			// One connection at a time makes a missing file, so that two never both run the script.
			lock (typeof(OleDbConnection))
			{
				bool create = !File.Exists(file);
				// Write-ahead log: a statement may write while another connection still reads, as Access allows.
				sqlite = new SqliteConnection("Data Source=" + file + ";Journal Mode=Wal");
				sqlite.Open();
				if (create)
				{
					string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scheduler.sql");
					SqliteCommand command = new SqliteCommand(File.ReadAllText(script), sqlite);
					command.ExecuteNonQuery();
					command.Dispose();
				}
			}
		}

		public void Close()
		{
			if (sqlite != null)
			{
				// Readers left open go first, with their statements: none is left for the
				// finalizer thread to free, which crashes SQLite once the connection is gone.
				foreach (OleDbDataReader reader in readers.ToArray())
					reader.Close();
				sqlite.Dispose();
				sqlite = null;
			}
		}

		// The Data Source part of the connection string; a relative name is taken beside the program.
		private string DataSource()
		{
			foreach (string part in connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
					return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, part.Substring(eq + 1).Trim());
			}
			throw new ArgumentException("The connection string names no Data Source.");
		}
	}

	public class OleDbCommand
	{
		private string commandText = "";
		private OleDbConnection connection;
		private OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand()
		{
		}

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			this.commandText = commandText;
			this.connection = connection;
		}

		public string CommandText
		{
			get { return commandText; }
			set { commandText = value; }
		}

		public OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		public OleDbDataReader ExecuteReader()
		{
			SqliteCommand command = Prepare();
			return new OleDbDataReader(command, command.ExecuteReader(), connection);
		}

		public object ExecuteScalar()
		{
			using (SqliteCommand command = Prepare())
				return command.ExecuteScalar();
		}

		// The statement as SQLite takes it, with the parameters bound to the placeholders in order.
		private SqliteCommand Prepare()
		{
			if (connection == null || connection.sqlite == null)
				throw new InvalidOperationException("The connection is not open.");
			string sql = Regex.Replace(commandText, @"^\s*DELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
			StringBuilder adapted = new StringBuilder();
			bool quoted = false;
			int placeholders = 0;
			foreach (char c in sql)
			{
				if (c == '\'')
					quoted = !quoted;
				if (c == '?' && !quoted)
					adapted.Append("@p" + placeholders++);
				else
					adapted.Append(c);
			}
			SqliteCommand command = new SqliteCommand(adapted.ToString(), connection.sqlite);
			for (int i = 0; i < placeholders && i < parameters.Count; i++)
				command.Parameters.AddWithValue("@p" + i, parameters.values[i]);
			return command;
		}
	}

	public class OleDbParameterCollection
	{
		internal ArrayList values = new ArrayList();

		// OleDb binds by position; the name is not used.
		public void AddWithValue(string parameterName, object value)
		{
			values.Add(value);
		}

		public void Clear()
		{
			values.Clear();
		}

		public int Count
		{
			get { return values.Count; }
		}
	}

	public class OleDbDataReader
	{
		private SqliteCommand command;
		private SqliteDataReader reader;
		private OleDbConnection connection;

		internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader, OleDbConnection connection)
		{
			this.command = command;
			this.reader = reader;
			this.connection = connection;
			connection.readers.Add(this);
		}

		public bool Read()
		{
			return reader.Read();
		}

		public void Close()
		{
			reader.Close();
			command.Dispose();
			connection.readers.Remove(this);
		}

		public int FieldCount
		{
			get { return reader.FieldCount; }
		}

		public int GetInt32(int i)
		{
			return reader.GetInt32(i);
		}

		public string GetString(int i)
		{
			return reader.GetString(i);
		}

		public bool GetBoolean(int i)
		{
			return reader.GetBoolean(i);
		}

		public DateTime GetDateTime(int i)
		{
			return DateTime.Parse(reader.GetString(i), CultureInfo.CurrentCulture);
		}

		public object GetValue(int i)
		{
			return reader.GetValue(i);
		}
	}
}
