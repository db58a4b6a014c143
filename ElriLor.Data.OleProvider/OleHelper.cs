/*
 * Static helper that runs text OLE DB commands against one connection string held in a static
 * field, which LoadData builds from configuration or the ConnString setter replaces. One of them
 * must run before any Execute method, because each of those builds a new OleDbConnection from that
 * field. Each Execute method logs the command text through ExecLog, then PrepareCommand opens the
 * connection, attaches the text and parameters and raises the per-thread Querys count.
 * ExecuteScalar and ExecuteNonQuery dispose their connection before returning, while ExecuteReader
 * hands the connection's lifetime to the returned reader.
 */
using System;
using System.Data.OleDb;
using System.Configuration;
using TelriNia.Common.Log;

namespace ElriLor.Data.OleProvider
{
    /// <summary>
    /// 数据访问抽象基础类
    /// </summary>
    public class OleHelper
    {
        //数据库连接字符串(web.config来配置)，可以动态更改connectionString支持多数据库.		
        private static string _connString = null;
        /// <summary>
        /// This count is kept per thread, so each request counts its own queries.
        /// </summary>
        [ThreadStatic]
        private static int _querys = 0;
        /// <summary>
        /// The private constructor stops instances being made, so every member is used statically.
        /// </summary>
        private OleHelper() { }
        /// <summary>
        /// 数据库版本号
        /// </summary>
        public static string BuildVersion
        {
            get
            {
                // The AppSettings indexer returns null when the key is absent.
                return ConfigurationManager.AppSettings["buildVersion"];
            }
        }

        public static int Querys
        {
            get { return OleHelper._querys; }
            set { OleHelper._querys = value; }
        }
        public static bool LoadData(string dbName)
        {
            // dbName names an appSettings key whose value is a path relative to the application's
            // base directory.
            string connName = ConfigurationManager.AppSettings[dbName];
            if (String.IsNullOrEmpty(connName))
            {
                throw new Exception(dbName + " 的键值在Web.config里没有定义,请先检查配置文件!");
            }
            // The three parts are joined with no separator; for example, a provider setting
            // "P;Data Source=", a base directory "C:\app\" and "db.mdb" give "P;Data
            // Source=C:\app\db.mdb". The method returns true or throws.
            _connString = ConfigurationManager.AppSettings["OleDbProvider"] + AppDomain.CurrentDomain.BaseDirectory + connName;
            return true;
        }
        private static OleDbConnection Conn
        {
            get
            {
                // A new, unopened connection is built on every read; nothing is cached.
                return new OleDbConnection(_connString);
            }
        }
        /// <summary>
        /// 数据库连接
        /// </summary>
        /// <returns></returns>
        public static OleDbConnection OpenConn()
        {
            // The caller owns the opened connection and must close it.
            OleDbConnection conn = new OleDbConnection(_connString);
            conn.Open();
            return conn;
        }
        /// <summary>
        /// 静态创建数据库连接字符串
        /// </summary>
        public static string ConnString
        {
            set
            {
                // The field is not thread-static, so a new value changes the database for later
                // calls on every thread.
                _connString = value;
            }
            get
            {
                return _connString;
            }
        }


        /// <summary>
        /// 获得首行首列的结果集
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string cmdText, OleDbParameter[] cmdParms)
        {
            ExecLog(cmdText);
            OleDbCommand cmd = new OleDbCommand();
            using (OleDbConnection conn = new OleDbConnection(_connString))
            {
                PrepareCommand(cmd, conn, null, cmdText, cmdParms);
                object val = cmd.ExecuteScalar();
                // Clearing detaches the caller's parameter objects, since an OleDbParameter may
                // belong to only one parameter collection and reusing it elsewhere would otherwise
                // throw.
                cmd.Parameters.Clear();
                return val;
            }
        }
        /// <summary>
        /// 执行一个sql语句block
        /// </summary>
        /// <param name="cmdText">执行自定义的cmd命令，返回一个sqlReader</param>
        /// <param name="cmdParms">参数集</param>
        /// <returns></returns>
        public static OleDbDataReader ExecuteReader(string cmdText, OleDbParameter[] cmdParms)
        {
            OleDbCommand cmd = new OleDbCommand();
            OleDbConnection conn = Conn;
            try
            {
                ExecLog(cmdText);
                PrepareCommand(cmd, conn, null, cmdText, cmdParms);
                // With CloseConnection, closing the reader also closes the connection, so the
                // caller must close the reader.
                OleDbDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                // If the reader was never returned, no one else can close this connection.
                conn.Close();
                throw;
            }
        }
        /// <summary>
        /// 执行一个无返回值的sql语句block
        /// </summary>
        /// <param name="cmdText">执行自定义的cmd命令</param>
        /// <param name="cmdParms">参数集</param>
        public static int ExecuteNonQuery(string cmdText, OleDbParameter[] cmdParms)
        {
            ExecLog(cmdText);
            OleDbCommand cmd = new OleDbCommand();
            using (OleDbConnection conn = new OleDbConnection(_connString))
            {
                PrepareCommand(cmd, conn, null, cmdText, cmdParms);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }
        /// <summary>
        /// 设置执行状态
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
        {
            // A connection that is already open is used as it is.
            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // Every caller in this class passes null, so no transaction is set here.
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = System.Data.CommandType.Text;

            // A null array means the command has no parameters.
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
            // The count rises before execution, so commands that then fail are counted too.
            Querys = Querys + 1;
        }

        /// <summary>
        /// 关闭当前连接
        /// </summary>
        public static void CloseDBConn()
        {
            try
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 日志记录
        /// </summary>
        private static void ExecLog(string log)
        {
            // The current time and its milliseconds are appended to the logged text.
            Track.Log(log + "    [" + DateTime.Now + " . " + DateTime.Now.Millisecond + "]");
        }
    }
}
