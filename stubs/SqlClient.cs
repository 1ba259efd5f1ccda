// Stand-in for System.Data.SqlClient (there is no SQL Server here): the members that the module
// calls, handing on to SQLite through Mono.Data.Sqlite. The connection string names the SQLite
// file, as in "Data Source=db/sample.db".
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public SqlConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        public void Open() { Connection.Open(); }
        public void Close() { Connection.Close(); }
        public void Dispose() { Connection.Dispose(); }
    }

    public sealed class SqlCommand
    {
        private readonly SqliteCommand m_Command;
        private readonly SqlParameterCollection m_Parameters;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            m_Command = new SqliteCommand(cmdText, connection.Connection);
            m_Parameters = new SqlParameterCollection(m_Command);
        }

        public SqlParameterCollection Parameters { get { return m_Parameters; } }
        public SqlDataReader ExecuteReader() { return new SqlDataReader(m_Command.ExecuteReader()); }
        public int ExecuteNonQuery() { return m_Command.ExecuteNonQuery(); }
    }

    public sealed class SqlParameterCollection
    {
        private readonly SqliteCommand m_Command;

        internal SqlParameterCollection(SqliteCommand command)
        {
            m_Command = command;
        }

        public void AddWithValue(string parameterName, object value)
        {
            m_Command.Parameters.AddWithValue(parameterName, value);
        }
    }

    /// <summary>
    /// This reader has no Close or Dispose, unlike the SqlClient one, so code using it can't
    /// release the SQLite reader it wraps.
    /// </summary>
    public sealed class SqlDataReader
    {
        private readonly SqliteDataReader m_Reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            m_Reader = reader;
        }

        public object this[string name] { get { return m_Reader[name]; } }
        public bool Read() { return m_Reader.Read(); }
        public bool IsDBNull(int i) { return m_Reader.IsDBNull(i); }
    }
}
