namespace Evbetro.Data
{
    /// <summary>
    /// Free dives, with their site's name.
    /// </summary>
    public static class FreeDive
    {
        public static void fillFreeDive()
        {
            Globals.Db.Open();
            Globals.DtFreeDive = Globals.Db.GetDataTable("SELECT d.*, s.nome_sito FROM freedive d LEFT JOIN siti s ON s.ID = d.ID_Sito");
            Globals.Db.Close();
        }
    }
}
