// Plays the engine: lays out the menu, starts MainM, runs a command a line.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
    /// <summary>
    /// These name MainM's public GameObject fields. SetUp fills each one by reflection, and Print
    /// lists, in this order, the ones that are active.
    /// </summary>
    static readonly string[] panels = { "menupanel", "mainpanel", "settingpanel", "levelpanel", "exitpanel", "loadingpanel" };

    public static void Main() => Run(SetUp(), Console.In);

    /// <summary>
    /// Builds a MainM as a scene would. Only the menu panel starts active, the button shows
    /// soundon, and Start runs after every field is set.
    /// </summary>
    public static MainM SetUp() {
        Application.quit = false;
        var menu = new GameObject().AddComponent<MainM>();
        foreach (var name in panels) {
            var panel = new GameObject();
            panel.SetActive(name == "menupanel");
            typeof(MainM).GetField(name).SetValue(menu, panel);
        }
        menu.soundon = new Sprite { name = "soundon" };
        menu.soundoff = new Sprite { name = "soundoff" };
        var button = new GameObject();
        button.AddComponent<Image>().sprite = menu.soundon;
        menu.soundbtn = button.AddComponent<Button>();
        menu.bgmusic = new GameObject().AddComponent<AudioSource>();
        menu.Call("Start");
        return menu;
    }

    // A public MainM method (a click), Escape, or seconds of game time.
    public static void Run(MainM menu, TextReader commands) {
        Print(menu);
        // Prints the state after each command and stops at the end of input or once
        // Application.Quit has run.
        for (string line; !Application.quit && (line = commands.ReadLine()) != null; Print(menu)) {
            // A number is game time passing. Invariant parsing reads "0.5" the same under any
            // culture.
            if (float.TryParse(line, CultureInfo.InvariantCulture, out float seconds)) {
                menu.Pass(seconds);
            } else if (line == "Escape") {
                // Escape is held for one Update only, then released.
                Input.held = KeyCode.Escape;
                menu.Call("Update");
                Input.held = null;
            } else {
                // Any other line names a MainM method, public or not, found by reflection.
                menu.Call(line);
            }
        }
    }

    static void Print(MainM menu) => Console.WriteLine(
        string.Join(" ", panels.Where(name => ((GameObject)typeof(MainM).GetField(name).GetValue(menu)).activeInHierarchy))
        + $" | {menu.soundbtn.GetComponent<Image>().sprite.name} | music {(menu.bgmusic.gameObject.activeInHierarchy ? "on" : "off")}");
}
