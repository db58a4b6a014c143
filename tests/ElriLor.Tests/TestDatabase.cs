/*
 * Every database test class derives from DatabaseTest, so the first one constructed rebuilds
 * blog.mdb from blog.sql in the test base directory. Tests run one at a time across the assembly,
 * and the lock with the _made flag keeps the rebuild to one per run.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElriLor.Tests
{
    /// <summary>
    /// Makes a fresh database from blog.sql, once per run, before the provider is first loaded.
    /// </summary>
    public abstract class DatabaseTest
    {
        private static readonly object _lock = new object();
        private static bool _made;

        protected DatabaseTest()
        {
            lock (_lock)
            {
                if (_made)
                    return;
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                string path = Path.Combine(dir, "blog.mdb");
                // The OleDb stub opens this file with FailIfMissing, so it must exist before any
                // provider connects, and deleting it first drops rows left from a previous run.
                File.Delete(path);
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3"))
                {
                    conn.Open();
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(dir, "blog.sql")), conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                // This is set only after the script has run, so a failed build is tried again by
                // the next test.
                _made = true;
            }
        }

        protected static readonly Models.RoleInfo SuperAdmin = new Models.RoleInfo(2, "超级管理员", "", "");
        protected static readonly Models.RoleInfo User = new Models.RoleInfo(3, "普通用户", "", "2061,2062,2064");
    }
}
