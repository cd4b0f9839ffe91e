// The example's start: a console host that plays the Unity engine's part for the game scripts. It
// loads the scenes, fills their objects as the scene files would, runs the frames and delivers the
// commands read from standard input (see the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the current scene name and its scripts, turns each command line into engine calls, and
/// prints State after each command.
/// </summary>
public class Host
{
    /// <summary>
    /// Includes non-public methods, so a script's private Awake, Update or OnGUI is still found.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// Each scene is one script type. Load creates it, and a name not listed here is reported and
    /// ignored.
    /// </summary>
    static readonly Dictionary<string, Type> Scenes = new Dictionary<string, Type>
    {
        ["MainMenu"] = typeof(MainMenu), ["Levels"] = typeof(MenuManager), ["JeepParking"] = typeof(Parking),
    };

    // MainMenu's layout in 1280x800 design units.
    static readonly Dictionary<string, Rect> Layout = new Dictionary<string, Rect>
    {
        ["BackR"] = new Rect(0, 0, 1280, 800),
        ["Panel"] = new Rect(440, 100, 400, 600),
        ["Play"] = new Rect(540, 150, 200, 80),
        ["Settings"] = new Rect(540, 260, 200, 80),
        ["More"] = new Rect(540, 370, 200, 80),
        ["RateUS"] = new Rect(540, 480, 200, 80),
        ["Exit"] = new Rect(540, 590, 200, 80),
        ["SettingsPanel"] = new Rect(880, 200, 360, 300),
        ["Steering"] = new Rect(920, 240, 280, 80),
        ["touche"] = new Rect(920, 380, 280, 80),
    };

    // Scene objects that the scene files keep switched off until a script turns them on.
    static readonly string[] Hidden = { "LevelSelection" };

    public string scene;
    /// <summary>
    /// Scripts in creation order. The scene's own script is always first, which is what State
    /// reads.
    /// </summary>
    public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    /// <summary>
    /// The engine stubs are static and outlive any one host, so the screen size and Application's
    /// records are reset before the first scene loads.
    /// </summary>
    public Host()
    {
        Screen.width = 1280;
        Screen.height = 800;
        Application.levelToLoad = null;
        Application.quitAsked = false;
        Application.openedURLs.Clear();
        Load("MainMenu");
    }

    static void Main()
    {
        var host = new Host();
        Console.WriteLine(host.State());
        // Stops at end of input or once a script has asked to quit.
        for (string line; !Application.quitAsked && (line = Console.ReadLine()) != null;)
        {
            host.Run(line);
            Console.WriteLine(host.State());
        }
    }

    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // The key is the verb and the argument count, so "click 640 190" becomes "click 2". A
            // wrong count or an empty line falls through to the default.
            switch (words.Length > 0 ? words[0] + " " + (words.Length - 1) : "")
            {
                // No frame runs here; the new size takes effect on the next frame.
                case "screen 2": Screen.width = int.Parse(words[1]); Screen.height = int.Parse(words[2]); break;
                case "click 2": GUI.click = new Vector3(Number(words[1]), Number(words[2]), 0); Frame(); break;
                case "press 1": Press(words[1]); break;
                // One frame is 0.1 s, so "wait 4.8" runs 48 frames and "wait 0.1" runs one. The
                // loop stops early if a frame asks to quit.
                case "wait 1": for (int frames = (int)Math.Round(Number(words[1]) / 0.1f); frames > 0 && !Application.quitAsked; frames--) Frame(); break;
                case "enter 1": Enter(words[1]); break;
                case "add 1": Add(words[1]); break;
                case "scene 1": Load(words[1]); break;
                case "pref 2": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); break;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        catch (FormatException)
        {
            Console.WriteLine("not a number in: " + line);
        }
    }

    static float Number(string word)
    {
        // The invariant culture makes "4.8" parse the same way whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    public void Load(string name)
    {
        Type type;
        if (!Scenes.TryGetValue(name, out type))
        {
            Console.WriteLine("no scene " + name);
            return;
        }
        scene = name;
        // Scripts added by "add" are dropped along with the old scene.
        scripts.Clear();
        Start(type);
        // One frame runs at once, so the new scene's first Update and OnGUI happen before State is
        // printed.
        Frame();
    }

    void Add(string name)
    {
        // Needs the full type name in the assembly that holds the game scripts. The type must
        // derive from MonoBehaviour.
        var type = typeof(MainMenu).Assembly.GetType(name);
        if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
            Console.WriteLine("no script " + name);
        else
            Start(type);
    }

    void Start(Type type)
    {
        var script = (MonoBehaviour)Activator.CreateInstance(type);
        // Public instance fields are filled as the scene files would fill them. Each GameObject
        // field gets its own object, switched off only if its name is in Hidden. Button and Text
        // fields get new instances, Rect fields named in Layout get their rectangle, and any other
        // field keeps its default.
        foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Rect rect;
            if (field.FieldType == typeof(GameObject))
            {
                var sceneObject = new GameObject();
                sceneObject.SetActive(!Hidden.Contains(field.Name));
                field.SetValue(script, sceneObject);
            }
            else if (field.FieldType == typeof(Button) || field.FieldType == typeof(Text))
                field.SetValue(script, Activator.CreateInstance(field.FieldType));
            else if (field.FieldType == typeof(Rect) && Layout.TryGetValue(field.Name, out rect))
                field.SetValue(script, rect);
        }
        // The script joins the list before Awake and Start run, so it takes part in every later
        // frame.
        scripts.Add(script);
        Call(script, "Awake");
        Call(script, "Start");
    }

    // Runs a script's own method by name, as the engine does; false where the script has none.
    public static bool Call(MonoBehaviour script, string method, params object[] args)
    {
        var found = script.GetType().GetMethod(method, Members);
        found?.Invoke(script, args);
        return found != null;
    }

    public void Frame()
    {
        // Every frame lasts the same 0.1 s, matching the frame count used by "wait". All Updates
        // run before any OnGUI.
        Time.deltaTime = 0.1f;
        foreach (var script in scripts.ToArray())
            Call(script, "Update");
        foreach (var script in scripts.ToArray())
            Call(script, "OnGUI");
        // The click lasts only this frame, whether or not a button took it.
        GUI.click = null;
        // A level load is deferred to the end of the frame. Load then runs the new scene's first
        // frame itself.
        var next = Application.levelToLoad;
        Application.levelToLoad = null;
        if (next != null)
            Load(next);
    }

    // A UI button's On Click: a public method of a script in the scene, then one frame.
    void Press(string name)
    {
        // Only a public, parameterless method declared on the script's own type counts, and the
        // first script in the list that declares one handles the press.
        var script = scripts.FirstOrDefault(s => s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null);
        if (script == null)
        {
            Console.WriteLine("no button in scene " + scene + " calls " + name);
            return;
        }
        Call(script, name);
        Frame();
    }

    void Enter(string tag)
    {
        // The collider carries only a game object with the given tag. Every script with
        // OnTriggerEnter receives it, and no frame runs afterwards.
        var collider = new Collider { gameObject = new GameObject { tag = tag } };
        bool taken = false;
        foreach (var script in scripts.ToArray())
            taken |= Call(script, "OnTriggerEnter", collider);
        if (!taken)
            Console.WriteLine("nothing in scene " + scene + " takes a trigger");
    }

    public string State()
    {
        // Prefs are printed in ordinal key order, so "Level" comes before "Level2".
        var text = "scene " + scene + "\nprefs " + Prefs();
        var menu = scripts[0] as MenuManager;
        if (menu == null)
            return text;
        return text + "\nMainPanel " + On(menu.MainPanel) + ", LevelSelection " + On(menu.LevelSelection) + ", Loading " + On(menu.Loading)
            + "; caption \"" + menu.Levelstext.text + "\"\ninteractable " + string.Join(" ", Interactable(menu));
    }

    public static string Prefs()
    {
        return string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value));
    }

    // The names of MenuManager's level buttons that can be pressed.
    public static IEnumerable<string> Interactable(MenuManager menu)
    {
        // Reads each public Button field of MenuManager and keeps the names of those still
        // interactable.
        return typeof(MenuManager).GetFields().Where(f => f.FieldType == typeof(Button) && ((Button)f.GetValue(menu)).interactable).Select(f => f.Name);
    }

    static string On(GameObject sceneObject)
    {
        return sceneObject.activeSelf ? "on" : "off";
    }
}
