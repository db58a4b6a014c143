// Stand-in for System.Data.OleDb.OleDbCommand (Mono has no OLE DB and no Jet engine here):
// runs the statement with SQLite, binding the ? placeholders by position.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private readonly List<OleDbParameter> _parameters = new List<OleDbParameter>();

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public CommandType CommandType { get; set; }

        public List<OleDbParameter> Parameters
        {
            get { return _parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteScalar();
            }
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Build().ExecuteReader(behavior));
        }

        /// <summary>
        /// Transaction and CommandType are ignored in this stub, unlike OleDbCommand, which runs
        /// the command in its Transaction and honours CommandType.
        /// </summary>
        private SqliteCommand Build()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, Connection.Connection);
            foreach (OleDbParameter parameter in _parameters)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            }
            return cmd;
        }
    }
}
