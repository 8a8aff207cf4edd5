/*
 * Runs the start-up and site-saving flow from the console. Scene creates the named objects and
 * links the components, and Start, Awake and SaveData are delivered by name through SendMessage.
 * The console then shows what those calls left in the site list and in Globals. Scene must run
 * first, since every later step reaches objects through GameObject.Find.
 */
using Evbetro;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scene, sends Start, and with `ID NAME LAT LON` clicks Save.
/// </summary>
public static class Program
{
    static void Main(string[] args)
    {
        Scene();
        GameObject.Find("Main").SendMessage("Start");
        var pnl = GameObject.Find("PnlAggiungiSito").GetComponent<PnlAggiungiSito>();
        pnl.gameObject.SendMessage("Awake");
        var lista = GameObject.Find("ScrollerController").GetComponent<Text>();
        Console.WriteLine("Language: " + I2.Loc.LocalizationManager.CurrentLanguage + "\nSites:\n" + lista.text);
        Console.WriteLine(Globals.ConnectedDevice == null ? "No device recorded" : "Dives: free "
            + Globals.DtFreeDive.Rows.Count + ", gauge " + Globals.DtGaugeDive.Rows.Count + ", scuba " + Globals.DtScubaDive.Rows.Count);
        // Any other argument count stops after the report, so nothing is saved.
        if (args.Length != 4) return;
        GameObject.Find("PanelListaSiti/SelectedID").GetComponent<Text>().text = args[0];
        var campi = new[] { pnl.InputFieldNomeSito, pnl.InputDataLatitudine, pnl.InputDataLongitudine };
        // args[1], args[2] and args[3] fill the name, latitude and longitude fields, in that
        // order.
        for (int i = 0; i < 3; i++) campi[i].GetComponent<InputField>().text = args[i + 1];
        pnl.gameObject.SendMessage("SaveData");
        // The list Text was fetched before the save and is read again here, so this print shows
        // the list as SaveData left it.
        Console.WriteLine("Sites:\n" + lista.text + "\nConfirmation shown: " + pnl.GuiManager.PanelConferma.activeSelf);
    }

    // The scene's objects, wired as in the editor.
    public static void Scene()
    {
        var gm = New<GameManager>("AppManager");
        // The controller sits on the same object as the Text because Reload writes to the Text on
        // its own object.
        New<Text>("ScrollerController").gameObject.AddComponent<ScrollerController>().GM = gm;
        New<Evbetro.Main>("Main").GM = gm;
        New<Text>("SelectedID").text = "0";
        // Parenting under PanelListaSiti makes the path PanelListaSiti/SelectedID resolve in Main
        // and in the tests.
        GameObject.Find("SelectedID").transform.parent = new GameObject("PanelListaSiti").transform;
        var gui = New<GUIManager>("GUIManager");
        gui.PanelConferma = new GameObject("PanelConferma");
        // The confirmation panel starts hidden, so activeSelf after SaveData tells whether the
        // save showed it.
        gui.PanelConferma.SetActive(false);
        var pnl = New<PnlAggiungiSito>("PnlAggiungiSito");
        pnl.GuiManager = gui;
        pnl.InputFieldNomeSito = New<InputField>("InputFieldNomeSito").gameObject;
        pnl.InputDataLatitudine = New<InputField>("InputDataLatitudine").gameObject;
        pnl.InputDataLatitudineText = New<Text>("InputDataLatitudineText").gameObject;
        pnl.InputDataLongitudine = New<InputField>("InputDataLongitudine").gameObject;
        pnl.InputDataLongitudineText = New<Text>("InputDataLongitudineText").gameObject;
    }

    static T New<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
}
