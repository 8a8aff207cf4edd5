/*
 * Static state shared by start-up, the table loaders and the screens; each loader replaces its
 * whole table. LocalFolder is joined to DBName by plain concatenation, so it needs a trailing
 * separator.
 */
using Dalsavex.Data;
using System.Data;

namespace Evbetro
{
    /// <summary>
    /// Application-wide state and the loaded tables.
    /// </summary>
    public static class Globals
    {
        public static bool flag_SetupOK;
        public static string LocalFolder;
        public static string DBName = "evbetro.db";
        public static string dbPath;
        public static DB Db;
        public static Data.ConfigEvbetroUCI ApplicationPreference;
        public static Data.Device ConnectedDevice;
        public static DataRow LogbookDataSelected;
        public static DataTable DtNazioni, DtSubacquei, DtSiti, DtLingue, DtFreeDive, DtGaugeDive, DtScubaDive;
    }
}
