/*
 * Inizializza copies Globals.DtSiti into DtSiti through a JSON round trip, which yields a new
 * table. It then has ScrollerController's object Reload, so the list shows this copy.
 */
using Newtonsoft.Json;
using System.Data;
using UnityEngine;

namespace Evbetro
{
    /// <summary>
    /// Holds the site table that the list shows.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public DataTable DtSiti;

        public void SetupTableSiti(string json)
        {
            DtSiti = JsonConvert.DeserializeObject<DataTable>(json);
        }

        public void Inizializza()
        {
            SetupTableSiti(JsonConvert.SerializeObject(Globals.DtSiti));
            GameObject.Find("ScrollerController").SendMessage("Reload");
        }
    }
}
