namespace Evbetro.Data
{
    /// <summary>
    /// Gauge dives, with their site's name.
    /// </summary>
    public static class GaugeDive
    {
        public static void fillGaugeDive()
        {
            Globals.Db.Open();
            Globals.DtGaugeDive = Globals.Db.GetDataTable("SELECT d.*, s.nome_sito FROM gaugedive d LEFT JOIN siti s ON s.ID = d.ID_Sito");
            Globals.Db.Close();
        }
    }
}
