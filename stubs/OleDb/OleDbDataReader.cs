// Stand-in for System.Data.OleDb.OleDbDataReader (Mono has no OLE DB here): reads SQLite rows.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public object this[string name]
        {
            get { return _reader[name]; }
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public void Dispose()
        {
            _reader.Close();
        }
    }
}
