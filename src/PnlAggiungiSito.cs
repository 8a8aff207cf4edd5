/*
 * Drives the panel for adding or editing a dive site. SaveData reads the name, latitude and
 * longitude fields, then creates a new site or edits an existing one, chosen by the ID text in
 * PanelListaSiti/SelectedID. After saving, it clears the form and resets that ID to 0. It then
 * reloads the site and dive tables in Globals, sends the site table to AppManager, reloads the
 * scroller and shows the confirmation panel.
 */
using Evbetro.Data;
using Newtonsoft.Json;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Evbetro
{
    public class PnlAggiungiSito : MonoBehaviour
    {
        public GameObject InputFieldNomeSito;
        public GameObject InputDataLatitudine;
        public GameObject InputDataLatitudineText;
        public GameObject InputDataLongitudine;
        public GameObject InputDataLongitudineText;
        public GUIManager GuiManager;

        private void Awake()
        {
            // Both coordinate labels get a dark grey colour only when the latitude field is active
            // at Awake.
            if (InputDataLatitudine.activeSelf)
            {
                InputDataLatitudineText.GetComponent<Text>().color = new Color32(50, 50, 50, 255);
                InputDataLongitudineText.GetComponent<Text>().color = new Color32(50, 50, 50, 255);
            }
            
        }

        public void SaveData()
        {          
            string nomesito = InputFieldNomeSito.GetComponent<UnityEngine.UI.InputField>().text;
            // Points become commas, so 45.123 is stored as the string 45,123.
            string latitudine = InputDataLatitudine.GetComponent<UnityEngine.UI.InputField>().text.Replace(".", ",");
            string longitudine = InputDataLongitudine.GetComponent<UnityEngine.UI.InputField>().text.Replace(".", ",");

            Sito sito = new Sito(Globals.Db);

            // Zero means a new site, and any other value loads that record for editing.
            // Convert.ToInt32 throws if the label text is not an integer.
            int ID = Convert.ToInt32(GameObject.Find("PanelListaSiti/SelectedID").GetComponent<UnityEngine.UI.Text>().text);
            if (ID != 0)
            {
                sito = new Sito(ID, Globals.Db);
            }
            sito.msnome_sito = nomesito;
            sito.mslatitudine = latitudine;
            sito.mslongitudine = longitudine;

            sito.Save();

            
            InputFieldNomeSito.GetComponent<UnityEngine.UI.InputField>().text = "";
            // Resetting the ID to 0 makes the next save create a new site.
            GameObject.Find("PanelListaSiti/SelectedID").GetComponent<UnityEngine.UI.Text>().text = "0";
            InputDataLatitudine.GetComponent<UnityEngine.UI.InputField>().text = "";
            InputDataLongitudine.GetComponent<UnityEngine.UI.InputField>().text = "";
            Evbetro.Data.Sito.fillSiti();
            Evbetro.Data.FreeDive.fillFreeDive();
            Evbetro.Data.GaugeDive.fillGaugeDive();
            Evbetro.Data.ScubaDive.fillScubaDive();
            // SetupTableSiti receives the refreshed site table as a single JSON string, because
            // SendMessage passes only one argument.
            GameObject.Find("AppManager").SendMessage("SetupTableSiti", JsonConvert.SerializeObject(Globals.DtSiti));
            GameObject.Find("ScrollerController").SendMessage("Reload");
            GuiManager.PanelConferma.SetActive(true);
        }
    }
}
