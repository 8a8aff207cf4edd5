/*
 * Reload rewrites the Text on its own object with one line per row of GM.DtSiti, giving name,
 * latitude and longitude. For example, a row Relitto, 44,1, 8,2 gives "Relitto: 44,1 8,2", and an
 * empty table gives an empty string.
 */
using System.Data;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Evbetro
{
    /// <summary>
    /// The site list, a line per site.
    /// </summary>
    public class ScrollerController : MonoBehaviour
    {
        public GameManager GM;

        public void Reload()
        {
            gameObject.GetComponent<Text>().text = string.Join("\n", GM.DtSiti.Rows.Cast<DataRow>()
                .Select(r => r["nome_sito"] + ": " + r["latitudine"] + " " + r["longitudine"]));
        }
    }
}
