/*
 * CheckInstallazione sets flag_SetupOK by whether the database file exists under LocalFolder.
 * UpdateDatabase sends one batch of CREATE TABLE IF NOT EXISTS statements. On an existing file,
 * that batch creates only the missing tables and leaves existing tables and their rows as they
 * are.
 */
using System.IO;

namespace Evbetro
{
    /// <summary>
    /// Finds the local database and brings it to the schema this version reads.
    /// </summary>
    public static class Installazione
    {
        public static void CheckInstallazione()
        {
            Globals.flag_SetupOK = File.Exists(Globals.LocalFolder + Globals.DBName);
        }

        public static void UpdateDatabase()
        {
            // The three dive tables share one column list, joined to each table name.
            string sql = "", immersione = "(ID INTEGER PRIMARY KEY, ID_Sito, Data, Profondita, Durata)";
            foreach (string tabella in new[] { "subacquei (ID INTEGER PRIMARY KEY, Nome, Cognome)", "device (ID INTEGER PRIMARY KEY, Nome)",
                "siti (ID INTEGER PRIMARY KEY, nome_sito, latitudine, longitudine)", "freedive" + immersione, "gaugedive" + immersione, "scubadive" + immersione })
                sql += "CREATE TABLE IF NOT EXISTS " + tabella + ";";
            Globals.Db.Open();
            Globals.Db.Execute(sql);
            Globals.Db.Close();
        }
    }
}
