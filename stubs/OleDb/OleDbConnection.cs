// Stand-in for System.Data.OleDb.OleDbConnection (Mono has no OLE DB and no Jet engine here):
// opens the database file named after "Data Source=" with SQLite through Mono.Data.Sqlite.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly SqliteConnection _connection;

        public OleDbConnection(string connectionString)
        {
            string path = connectionString.Substring(connectionString.IndexOf("Data Source=", StringComparison.OrdinalIgnoreCase) + "Data Source=".Length);
            path = path.Split(';')[0].Replace('\\', '/');
            _connection = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
        }

        internal SqliteConnection Connection
        {
            get { return _connection; }
        }

        public ConnectionState State
        {
            get { return _connection.State; }
        }

        public void Open()
        {
            _connection.Open();
        }

        public void Close()
        {
            _connection.Close();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
