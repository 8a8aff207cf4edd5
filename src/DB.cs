/*
 * Wraps one SQLite connection to a file path. Neither query method opens it, so callers must call
 * Open before each query and Close after it. Each value becomes a parameter named by its position:
 * values[2] binds to @p2. Execute returns the affected row count, and a CommandText may hold
 * several statements separated by semicolons.
 */
using Microsoft.Data.Sqlite;
using System.Data;

namespace Dalsavex.Data
{
    /// <summary>
    /// A SQLite database file; values go in as @p0, @p1, ...
    /// </summary>
    public class DB
    {
        readonly SqliteConnection mConnection;

        public DB(string path)
        {
            mConnection = new SqliteConnection("Data Source=" + path);
        }

        public void Open() => mConnection.Open();

        public void Close() => mConnection.Close();

        public DataTable GetDataTable(string sql, params object[] values)
        {
            var dt = new DataTable();
            // The whole result is loaded into the DataTable before the reader is disposed, so the
            // table stays usable after Close.
            using (var reader = Command(sql, values).ExecuteReader()) dt.Load(reader);
            return dt;
        }

        public int Execute(string sql, params object[] values) => Command(sql, values).ExecuteNonQuery();

        SqliteCommand Command(string sql, object[] values)
        {
            var cmd = mConnection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }
    }
}
