/*
 * Boots the application on the first frame. It removes a leftover device file and runs the system
 * and install checks. On a first run it copies the bundled database out of streaming assets, saves
 * a language preference based on the system language, and places a batch script in a fixed temp
 * folder. It then opens the database, applies updates and sets the UI language from the saved
 * preference. Next it loads the country, diver, site and language tables into Globals, loads dive
 * lists only when a device record exists, and finally hands control to GameManager.
 */
using ICSharpCode.SharpZipLib.Zip;
using Dalsavex.Data;
using Dalsavex.Utility;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static MSidebarPage;

namespace Evbetro
{
    public class Main : MonoBehaviour
    {
        string sql = "";
        /// <summary>
        /// Scene reference whose Inizializza runs last, after the Globals tables have been filled.
        /// </summary>
        public GameManager GM;
        // Start is called before the first frame update
        void Start()
        {
            QualitySettings.vSyncCount = 0;
            // Vsync is turned off first so that the target frame rate of 15 takes effect, because
            // Unity ignores targetFrameRate while vSyncCount is nonzero.
            Application.targetFrameRate = 15;
            string evbetroTemp = "C:\\Evbetro";
            // Any device.txt left from an earlier session is deleted before startup continues.
            if (File.Exists(Path.Combine(evbetroTemp, "device.txt"))) File.Delete(Path.Combine(evbetroTemp, "device.txt"));                       
            SystemInit.Initialize();
            Installazione.CheckInstallazione();
            // The flag is read after CheckInstallazione. False means first-run setup, which
            // replaces any existing local database with the bundled copy.
            if (!Globals.flag_SetupOK)
            {
                if(File.Exists(Path.Combine(Globals.LocalFolder, Globals.DBName)))  File.Delete(Path.Combine(Globals.LocalFolder, Globals.DBName));
                File.Copy(Path.Combine(GetStreamingAssetsPath(),Globals.DBName), Path.Combine(Globals.LocalFolder, Globals.DBName));
                //Crea la connesione al db
                Globals.dbPath = Path.Combine(Globals.LocalFolder, Globals.DBName);
                Globals.Db = new DB( Globals.LocalFolder + Globals.DBName);
                //Crea i dati delle Preferenze
                var cuci = new Evbetro.Data.ConfigEvbetroUCI(1, Globals.Db);
                // These IDs must stay in step with the switch further down that turns mnID_Lingua
                // back into an I2 language name. A system language not listed here falls back to
                // 2, which that switch maps to English.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Italian:
                        cuci.mnID_Lingua = 1;
                        break;
                    case SystemLanguage.English:
                        cuci.mnID_Lingua = 2;
                        break;
                    case SystemLanguage.French:
                        cuci.mnID_Lingua = 3;
                        break;
                    case SystemLanguage.German:
                        cuci.mnID_Lingua = 4;
                        break;
                    case SystemLanguage.Spanish:
                        cuci.mnID_Lingua = 5;
                        break;
                    case SystemLanguage.ChineseSimplified:
                        cuci.mnID_Lingua = 6;
                        break;
                    default:
                        cuci.mnID_Lingua = 2;
                        break;
                }                
                // The preference is saved to the database here so that the block below can read it
                // back through ConfigEvbetroUCI.
                cuci.Save();
                Directory.CreateDirectory(evbetroTemp);
                if(!File.Exists(Path.Combine(evbetroTemp, "listDevice.bat"))) File.Copy(Path.Combine(GetStreamingAssetsPath(), "listDevice.bat"), Path.Combine(evbetroTemp, "listDevice.bat"));               
                // Setting the flag lets the block below run in the same call, so a first run goes
                // straight on into normal startup.
                Globals.flag_SetupOK = true;
            }
            
            if (Globals.flag_SetupOK)
            {
                // Rebuilds the temp folder if it was removed after setup. The script is copied
                // here only when the folder itself is missing.
                if (!Directory.Exists(evbetroTemp))
                {
                    Directory.CreateDirectory(evbetroTemp);
                    File.Copy(Path.Combine(GetStreamingAssetsPath(), "listDevice.bat"), Path.Combine(evbetroTemp, "listDevice.bat"));
                }
                try
                {
                    Globals.Db = new DB(Globals.LocalFolder + Globals.DBName);
                }
                catch (Exception exc)
                {
                    Debug.LogError("Impossibile aprire il database");
                    Debug.LogError(exc.Message);
                    // Rethrowing ends Start, so no table is loaded and GameManager is not
                    // initialised when the database cannot be opened.
                    throw;
                }
                //Aggiorna il database
                Installazione.UpdateDatabase();
                // The preference is read after UpdateDatabase. An mnID_Lingua outside 1 to 6
                // matches no case below and leaves CurrentLanguage as it was.
                Globals.ApplicationPreference = new Evbetro.Data.ConfigEvbetroUCI(Globals.Db);
                //Inizializza la lingua
                switch (Globals.ApplicationPreference.mnID_Lingua)
                {
                    case 1:
                        I2.Loc.LocalizationManager.CurrentLanguage = "Italian";
                        break;
                    case 2:
                        I2.Loc.LocalizationManager.CurrentLanguage = "English";
                        break;
                    case 3:
                        I2.Loc.LocalizationManager.CurrentLanguage = "French";
                        break;
                    case 4:
                        I2.Loc.LocalizationManager.CurrentLanguage = "German";
                        break;
                    case 5:
                        I2.Loc.LocalizationManager.CurrentLanguage = "Spanish";
                        break;
                    case 6:
                        I2.Loc.LocalizationManager.CurrentLanguage = "Chinese";
                        break;
                }
                //Carica il database dei paesi
                Globals.Db.Open();
                // datatable NAZIONI
                Globals.DtNazioni = Globals.Db.GetDataTable("SELECT ID, Nazione, Continente FROM nazioni ORDER BY ID");
                // The connection is opened only for the nations query and closed straight after
                // it.
                Globals.Db.Close();
                //Carica il database dei subacquei
                Evbetro.Data.Subacqueo.fillSubacquei();
                //Carica il database dei siti
                Evbetro.Data.Sito.fillSiti();
                // Load Lingue - TABELLA Lingua
                Evbetro.Data.Lingua.fillLingue();
                //Carica il FREEDIVE
                Globals.ConnectedDevice = Evbetro.Data.Device.GetFirst(Globals.Db);
                // Dive lists are filled only when a device record exists. With none, the dive data
                // in Globals is not touched here.
                if (Globals.ConnectedDevice != null)
                {
                    Evbetro.Data.FreeDive.fillFreeDive();
                    Evbetro.Data.GaugeDive.fillGaugeDive();
                    Evbetro.Data.ScubaDive.fillScubaDive();
                }
                // Clears any selected logbook entry before GameManager starts.
                Globals.LogbookDataSelected = null;
                GM.Inizializza();
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Unity's streaming assets folder, the source of the bundled database and the batch
        /// script.
        /// </summary>
        private string GetStreamingAssetsPath()
        {
            return Application.streamingAssetsPath;
        }
    }
}
