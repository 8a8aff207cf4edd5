namespace Evbetro.Data
{
    /// <summary>
    /// Scuba dives, with their site's name.
    /// </summary>
    public static class ScubaDive
    {
        public static void fillScubaDive()
        {
            Globals.Db.Open();
            Globals.DtScubaDive = Globals.Db.GetDataTable("SELECT d.*, s.nome_sito FROM scubadive d LEFT JOIN siti s ON s.ID = d.ID_Sito");
            Globals.Db.Close();
        }
    }
}
