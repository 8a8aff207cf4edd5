/*
 * Reads the language id of one config row when constructed and writes it back with Save, opening
 * and closing the connection around each statement. When no row has the id, mnID_Lingua stays 0.
 * Save's INSERT OR REPLACE then creates the row, or overwrites it by ID.
 */
using Dalsavex.Data;
using System;
using System.Data;

namespace Evbetro.Data
{
    /// <summary>
    /// The preferences row of table config; the first start saves it with id 1.
    /// </summary>
    public class ConfigEvbetroUCI
    {
        public int mnID;
        public int mnID_Lingua;
        readonly DB mDb;

        public ConfigEvbetroUCI(int id, DB db)
        {
            mDb = db;
            mnID = id;
            mDb.Open();
            DataTable dt = mDb.GetDataTable("SELECT ID_Lingua FROM config WHERE ID = @p0", id);
            mDb.Close();
            if (dt.Rows.Count > 0) mnID_Lingua = Convert.ToInt32(dt.Rows[0]["ID_Lingua"]);
        }

        public ConfigEvbetroUCI(DB db) : this(1, db) { }

        public void Save()
        {
            mDb.Open();
            mDb.Execute("INSERT OR REPLACE INTO config (ID, ID_Lingua) VALUES (@p0, @p1)", mnID, mnID_Lingua);
            mDb.Close();
        }
    }
}
