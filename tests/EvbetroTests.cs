/*
 * Runs Main's Start against one scene that Program.Scene builds for the whole class. Avvia makes a
 * new temporary folder the current directory, or reuses one passed back in, sets the UI culture
 * and clears the current language before Start. Reusing a folder lets a test see data left by an
 * earlier start. Parallel runs are disabled because the tests share the scene, Globals and the
 * process's current directory.
 */
using Evbetro;
using Evbetro.Data;
using I2.Loc;
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The start-up and site jobs through the example's scene.
/// </summary>
public class EvbetroTests
{
    /// <summary>
    /// Built once, because a second Scene call would add more objects with the same names.
    /// </summary>
    static EvbetroTests() => Program.Scene();

    static string Lista => GameObject.Find("ScrollerController").GetComponent<Text>().text;

    static string Avvia(string cultura, string cartella = null)
    {
        // The ??= keeps the new folder in cartella, so it is returned for later reuse.
        Directory.SetCurrentDirectory(cartella ??= Directory.CreateTempSubdirectory().FullName);
        CultureInfo.CurrentUICulture = new CultureInfo(cultura);
        LocalizationManager.CurrentLanguage = null;
        GameObject.Find("Main").SendMessage("Start");
        return cartella;
    }

    static void Sql(string sql, params object[] values)
    {
        Globals.Db.Open();
        Globals.Db.Execute(sql, values);
        Globals.Db.Close();
    }

    [Fact]
    public void FirstStartSavesSystemLanguageOrEnglishAndLoadsReferenceData()
    {
        Avvia("it-IT");
        Assert.Equal(1, Globals.ApplicationPreference.mnID_Lingua);
        Assert.Equal("Italian", LocalizationManager.CurrentLanguage);
        Assert.True(Globals.DtNazioni.Rows.Count > 0);
        // Six languages are expected, and Italian has id 1.
        Assert.Equal(6, Globals.DtLingue.Rows.Count);
        Assert.Equal("", Lista);

        // This is a fresh folder again, so another first start. Japanese is not one of the six
        // languages, so the start falls back to English, id 2.
        Avvia("ja-JP");
        Assert.Equal(2, Globals.ApplicationPreference.mnID_Lingua);
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
    }

    [Fact]
    public void LaterStartKeepsDataReadsPreferenceAndFillsDives()
    {
        string cartella = Avvia("it-IT");
        // The site is the first in a fresh table, so it gets ID 1. The free dive with ID_Sito 1
        // then joins to it and carries "Relitto".
        Sql("UPDATE config SET ID_Lingua = @p0; INSERT INTO device (Nome) VALUES (@p1); INSERT INTO freedive (ID, ID_Sito) VALUES (@p2, @p3);"
            + "INSERT INTO siti (nome_sito, latitudine, longitudine) VALUES (@p4, @p5, @p6)", 3, "Computer", 2, 1, "Relitto", "44,1", "8,2");
        // Same folder, German culture, but the saved language id 3 gives French. This shows that a
        // later start reads config rather than the system language.
        Avvia("de-DE", cartella);
        Assert.Equal("French", LocalizationManager.CurrentLanguage);
        Assert.Equal("Relitto: 44,1 8,2", Lista);
        Assert.Equal("Relitto", Globals.DtFreeDive.Rows[0]["nome_sito"]);
    }

    [Fact]
    public void SaveDataAddsThenChangesSiteAndRejectsBadId()
    {
        Avvia("it-IT");
        var pnl = GameObject.Find("PnlAggiungiSito").GetComponent<PnlAggiungiSito>();
        var id = GameObject.Find("PanelListaSiti/SelectedID").GetComponent<Text>();
        var campi = new[] { pnl.InputFieldNomeSito, pnl.InputDataLatitudine, pnl.InputDataLongitudine };
        void Salva(params string[] valori)
        {
            id.text = valori[0];
            for (int i = 0; i < 3; i++) campi[i].GetComponent<InputField>().text = valori[i + 1];
            pnl.SaveData();
        }

        // The typed "45.5" comes back in the list as "45,5". After the save the fields are
        // emptied, the id is reset to "0" and the confirmation panel is shown.
        Salva("0", "Secca", "45.5", "9.25");
        Assert.Equal("Secca: 45,5 9,25", Lista);
        Assert.All(campi, c => Assert.Equal("", c.GetComponent<InputField>().text));
        Assert.Equal("0", id.text);
        Assert.True(pnl.GuiManager.PanelConferma.activeSelf);

        // This dive is on site 1, so the renamed site must show up in the reloaded scuba dives.
        Sql("INSERT INTO scubadive (ID_Sito) VALUES (@p0)", 1);
        // Id "1" edits the site just added, which took ID 1.
        Salva("1", "Secca Nord", "45.6", "9.3");
        Assert.Equal("Secca Nord: 45,6 9,3", Lista);
        Assert.Equal("Secca Nord", Globals.DtScubaDive.Rows[0]["nome_sito"]);

        // A non-numeric id makes SaveData throw. Reloading the sites then shows that no row was
        // added.
        Assert.Throws<FormatException>(() => Salva("abc", "Altro", "1", "2"));
        Sito.fillSiti();
        Assert.Equal(1, Globals.DtSiti.Rows.Count);
    }
}
