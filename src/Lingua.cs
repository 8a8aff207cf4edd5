namespace Evbetro.Data
{
    /// <summary>
    /// The languages the app speaks.
    /// </summary>
    public static class Lingua
    {
        public static void fillLingue()
        {
            Globals.Db.Open();
            Globals.DtLingue = Globals.Db.GetDataTable("SELECT ID, Lingua FROM lingue ORDER BY ID");
            Globals.Db.Close();
        }
    }
}
