/*
 * Loads, saves and lists the rows of table siti, opening and closing the DB around each statement.
 * Save inserts when mnID is 0, letting SQLite choose the ID, and otherwise updates the row with
 * that ID. Both statements get the same four values; the INSERT leaves @p3 unused. fillSiti
 * replaces Globals.DtSiti with all sites sorted by name.
 */
using Dalsavex.Data;
using System.Data;

namespace Evbetro.Data
{
    /// <summary>
    /// A dive site of table siti; a new one while its id is 0.
    /// </summary>
    public class Sito
    {
        public int mnID;
        public string msnome_sito, mslatitudine, mslongitudine;
        readonly DB mDb;

        public Sito(DB db)
        {
            mDb = db;
        }

        public Sito(int id, DB db) : this(db)
        {
            mDb.Open();
            // Rows[0] throws when no site has this id.
            DataRow row = mDb.GetDataTable("SELECT * FROM siti WHERE ID = @p0", id).Rows[0];
            mDb.Close();
            mnID = id;
            msnome_sito = row["nome_sito"].ToString();
            mslatitudine = row["latitudine"].ToString();
            mslongitudine = row["longitudine"].ToString();
        }

        public void Save()
        {
            mDb.Open();
            mDb.Execute(mnID == 0 ? "INSERT INTO siti (nome_sito, latitudine, longitudine) VALUES (@p0, @p1, @p2)"
                : "UPDATE siti SET nome_sito = @p0, latitudine = @p1, longitudine = @p2 WHERE ID = @p3", msnome_sito, mslatitudine, mslongitudine, mnID);
            mDb.Close();
        }

        public static void fillSiti()
        {
            Globals.Db.Open();
            Globals.DtSiti = Globals.Db.GetDataTable("SELECT * FROM siti ORDER BY nome_sito");
            Globals.Db.Close();
        }
    }
}
