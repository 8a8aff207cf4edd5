/*
 * Replaces Globals.DtSubacquei with each diver's ID and names, sorted by surname and then first
 * name.
 */
namespace Evbetro.Data
{
    /// <summary>
    /// The divers.
    /// </summary>
    public static class Subacqueo
    {
        public static void fillSubacquei()
        {
            Globals.Db.Open();
            Globals.DtSubacquei = Globals.Db.GetDataTable("SELECT ID, Nome, Cognome FROM subacquei ORDER BY Cognome, Nome");
            Globals.Db.Close();
        }
    }
}
