// The console host, doing Unity's part: it loads MainScene, turns each typed command into a click,
// a key, a panel shown or hidden, or time passing, runs a frame after it, and prints what the
// player would see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Every command that acts runs one frame of this length after it, and wait cuts its seconds
    /// into frames no longer than this.
    /// </summary>
    public const float FrameTime = 0.1f;
    /// <summary>
    /// Only root objects with these names count as panels for open and close, and show lists the
    /// open ones in this order.
    /// </summary>
    static readonly string[] Panels = { "Shop", "Dungeon", "Menu", "Reward", "Game Over" };

    public static void Main()
    {
        Start();
        // Start has already run one frame, which built the scene and ran every Awake, Start and
        // first Update, so the stats text is filled in by now.
        Console.WriteLine(GameObject.Find("GameHandler").GetComponent<GameHandler>().statsText.text);
        string line;
        while (Engine.running && (line = Console.ReadLine()) != null) Run(line);
        // When input ends without quit, Quit still runs, so every OnApplicationQuit handler gets
        // its call.
        if (Engine.running) Application.Quit();
    }

    public static void Start()
    {
        Engine.Register("MainScene", MainScene.Build);
        SceneManager.LoadScene("MainScene");
        Engine.Frame(FrameTime);
    }

    public static void Run(string line)
    {
        // Splitting once keeps a name with spaces whole: "click Stone Metal Axe" gives "click" and
        // "Stone Metal Axe".
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0].ToLowerInvariant())
        {
            case "": return;
            case "click": Click(name); break;
            case "open": case "close": ShowPanel(name, words[0].ToLowerInvariant() == "open"); break;
            case "key":
                if (Enum.TryParse(name, true, out KeyCode key)) Engine.PressKey(key);
                else Console.WriteLine("Keys: Escape, F1.");
                break;
            case "wait":
                // On a bad number seconds stays 0, so the loop below runs no frame.
                if (!double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) Console.WriteLine("wait takes seconds.");
                // For wait 0.25 this runs frames of 0.1, 0.1 and 0.05; the 1e-6 margin stops a
                // rounding leftover from adding an extra frame.
                for (double left = seconds; left > 1e-6; left -= FrameTime) Engine.Frame((float)Math.Min(FrameTime, left));
                return;
            case "show": Show(); break;
            case "quit": Application.Quit(); return;
            default:
                Console.WriteLine("Commands: click NAME, open NAME, close NAME, key Escape|F1, wait SECONDS, show, quit.");
                return;
        }
        Engine.Frame(FrameTime);
    }

    static void Click(string name)
    {
        // A tagged button answers only to its tag, so the dungeon's Attack button is "Dungeon
        // Attack". The first match in creation order wins.
        Button button = Engine.objects.Select(o => o.GetComponent<Button>())
            .FirstOrDefault(b => b != null && (b.gameObject.tag == "Untagged" ? b.gameObject.name : b.gameObject.tag).Equals(name, StringComparison.OrdinalIgnoreCase));
        if (button == null) Console.WriteLine("There is no button " + name + ".");
        else if (!button.gameObject.activeInHierarchy) Console.WriteLine(name + " is not on screen: its panel is closed.");
        else if (!button.interactable) Console.WriteLine(name + " can't be clicked now.");
        else
        {
            EventSystem.current.currentSelectedGameObject = button.gameObject;
            button.onClick();
        }
    }

    static void ShowPanel(string name, bool open)
    {
        GameObject panel = Engine.objects.FirstOrDefault(o => o.parent == null && Panels.Contains(o.name) && o.name.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (panel == null) Console.WriteLine("Panels: " + string.Join(", ", Panels) + ".");
        else panel.SetActive(open);
    }

    static void Show()
    {
        foreach (GameObject o in Engine.objects)
        {
            Text text = o.GetComponent<Text>();
            // Text is printed only when its object and all its ancestors are active, so a closed
            // panel's text stays hidden.
            if (text != null && o.activeInHierarchy) Console.WriteLine("[" + o.name + "]\n" + text.text);
        }
        string[] open = Panels.Where(p => Engine.objects.Any(o => o.parent == null && o.name == p && o.activeInHierarchy)).ToArray();
        Console.WriteLine("Open panels: " + (open.Length > 0 ? string.Join(", ", open) : "none"));
    }
}
