// Stand-in for System.Data.OleDb (Jet OLE DB cannot run here: Mono's OleDb throws
// NotImplementedException). Compiled into MulDevice.dll when not building on Windows; only the
// members MulDevice calls, handing on to SQLite through Mono.Data.Sqlite. The connection string's
// Data Source is the SQLite file.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Connection;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Connection = new SqliteConnection("Data Source=" + builder["Data Source"] + ";Version=3");
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand FCommand;

        /// <summary>Jet's AUTOINCREMENT column type becomes SQLite's; the rest of the SQL passes as it is.</summary>
        public OleDbCommand(string sql, OleDbConnection connection)
        {
            sql = Regex.Replace(sql, @"\bAUTOINCREMENT(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            FCommand = new SqliteCommand(sql, connection.Connection);
        }

        public int ExecuteNonQuery()
        {
            return FCommand.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(FCommand.ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader FReader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            FReader = reader;
        }

        public void Close()
        {
            FReader.Close();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter FAdapter;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            FAdapter = new SqliteDataAdapter(sql, connection.Connection);
        }

        public int Fill(DataTable table)
        {
            return FAdapter.Fill(table);
        }
    }
}
