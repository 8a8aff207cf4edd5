/*
 * Returns the device with the lowest ID, or null when table device is empty. The loop returns on
 * its first row, which matches LIMIT 1, and Nome is read through ToString.
 */
using Dalsavex.Data;
using System;
using System.Data;

namespace Evbetro.Data
{
    /// <summary>
    /// A dive computer recorded in table device.
    /// </summary>
    public class Device
    {
        public int mnID;
        public string msNome;

        public static Device GetFirst(DB db)
        {
            db.Open();
            DataTable dt = db.GetDataTable("SELECT ID, Nome FROM device ORDER BY ID LIMIT 1");
            db.Close();
            foreach (DataRow row in dt.Rows) return new Device { mnID = Convert.ToInt32(row["ID"]), msNome = row["Nome"].ToString() };
            return null;
        }
    }
}
