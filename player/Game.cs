/*
 * Runs the training scenes from text commands. Start resets the engine, registers a builder for
 * each of the four scenes and loads one. Each builder first drops the previous scene's pointer
 * hooks and gaze state, then lets the scene add its objects and hooks. Do turns one command into a
 * head rotation, a player move or an input change, then advances frames. Frames casts the gaze ray
 * before every engine frame, which fires the enter and exit hooks, and stops once the engine asks
 * to quit. Inspect prints an object's components and their public values through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: registers the scenes, runs the frames and turns commands into the
/// trainee's head, keys and buttons. Pointer events stand in for the scenes' event triggers.
/// </summary>
public class Game
{
    readonly Action<string> print;
    /// <summary>
    /// Keyed by the object the gaze ray hits; registering the same object again replaces its hooks.
    /// </summary>
    readonly Dictionary<GameObject, (Action enter, Action exit)> pointerEvents = new Dictionary<GameObject, (Action, Action)>();
    /// <summary>
    /// The object the ray hit in the last step, or null; PointerStep compares against it so that
    /// hooks fire only on a change.
    /// </summary>
    GameObject pointed;

    public bool Ended { get; private set; }

    public Game(Action<string> print)
    {
        this.print = print;
    }

    // Builds scene N afresh, with nothing kept from an earlier run.
    public void Start(int scene)
    {
        Engine.Reset();
        // Each report line is prefixed with the engine time to two decimals, e.g. "[1.50] ...". It
        // uses InvariantCulture so the decimal point does not depend on the locale.
        Engine.onReport = line => print(string.Format(CultureInfo.InvariantCulture, "[{0:F2}] {1}", Time.time, line));
        Engine.RegisterScene(0, () => Build(Intro.Build));
        Engine.RegisterScene(1, () => Build(Garage.Build));
        Engine.RegisterScene(2, () => Build(Vault.Build));
        Engine.RegisterScene(3, () => Build(Office.Build));
        Engine.LoadScene(scene);
    }

    void Build(Action<Game> scene)
    {
        // Hooks and the last hit belong to the previous scene's objects; without clearing them,
        // the first PointerStep could call an exit hook on an old object.
        pointerEvents.Clear();
        pointed = null;
        scene(this);
    }

    // Calls enter and exit as the gaze ray's first hit enters or leaves the object.
    public void Pointer(GameObject go, Action enter, Action exit)
    {
        pointerEvents[go] = (enter, exit);
    }

    /// <summary>
    /// Active objects sort first, so when two share a name the one live in the hierarchy wins;
    /// returns null when no name matches.
    /// </summary>
    public GameObject Find(string name) =>
        Engine.Objects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();

    public T Get<T>(string name) => Find(name).GetComponent<T>();

    static Transform Head => GameObject.Find("Main Camera").transform;

    // Runs one command line; the run ends at quit, or when the application quits.
    public void Do(string line)
    {
        // Everything from '#' on is a comment: "look Foreman # turn" becomes "look Foreman".
        int hash = line.IndexOf('#');
        if (hash >= 0) line = line.Substring(0, hash);
        // Splits at the first space into the command word and the rest, so an argument such as an
        // object name may contain spaces.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || Ended) return;
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "look":
                // two frames, so that scripts that read the gaze in the frame before also follow it
                Head.rotation = Quaternion.LookRotation(Centre(Object(arg)) - Head.position);
                Frames(2);
                break;
            case "go":
                GameObject.Find("Player").transform.position = Object(arg).transform.position;
                Frames(1);
                break;
            case "key":
                // Enum.Parse throws on a name that is no KeyCode member. The key is down for one
                // frame and up for the next, so scripts see both the press and the release.
                KeyCode key = Enum.Parse<KeyCode>(arg);
                Input.SetKey(key, true);
                Frames(1);
                Input.SetKey(key, false);
                Frames(1);
                break;
            case "click":
            case "rightclick":
                int button = words[0] == "click" ? 0 : 1;
                Input.SetMouseButton(button, true);
                Frames(1);
                Input.SetMouseButton(button, false);
                Frames(1);
                break;
            case "hold":
                Input.SetMouseButton(0, true);
                Frames(1);
                break;
            case "release":
                Input.SetMouseButton(0, false);
                Frames(1);
                break;
            case "button":
                // Only "Trigger" and "Touchpad" are named; any other argument maps to the Back
                // button.
                Input.SetButton(arg == "Trigger" ? OVRInput.Button.PrimaryIndexTrigger : arg == "Touchpad" ? OVRInput.Button.PrimaryTouchpad : OVRInput.Button.Back);
                Frames(1);
                break;
            case "axis":
                string[] axis = arg.Split(' ');
                Input.SetAxis(axis[0], float.Parse(axis[1], CultureInfo.InvariantCulture));
                Frames(1);
                break;
            case "wait":
                // Converts seconds to frames, rounded to the nearest: with a frame time of 0.1,
                // "wait 0.5" runs 5 frames. Math.Round sends halves to the even number.
                Frames((int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Engine.FrameTime));
                break;
            case "seed":
                Engine.Seed(int.Parse(arg));
                break;
            case "inspect":
                Inspect(Object(arg));
                break;
            case "quit":
                Ended = true;
                break;
            default:
                print("unknown command: " + words[0]);
                break;
        }
    }

    public void Run(string commands)
    {
        // Lines ending in '\r' still work, because Do trims each line.
        foreach (string line in commands.Split('\n')) Do(line);
    }

    /// <summary>
    /// Unlike Find, a missing name throws an error naming the object, so a mistyped script stops
    /// the run.
    /// </summary>
    GameObject Object(string name) => Find(name) ?? throw new ArgumentException("no object named " + name);

    static Vector3 Centre(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        return go.transform.position + (box != null ? box.center : Vector3.zero);
    }

    void Frames(int count)
    {
        for (int i = 0; i < count && !Ended; i++)
        {
            // The gaze hooks run before the frame, so that frame's scripts already see their
            // effect.
            PointerStep();
            Engine.Frame();
            Ended = Engine.quitRequested;
        }
    }

    void PointerStep()
    {
        GameObject hit = Physics.Raycast(new Ray(Head.position, Head.forward), out RaycastHit info, 100f, ~0) ? info.collider.gameObject : null;
        if (hit == pointed) return;
        // Unity's bool test is false for destroyed objects, so no exit hook fires for one that is
        // gone. A hit with no registered hooks just becomes the new pointed object.
        if (pointed && pointerEvents.TryGetValue(pointed, out var left)) left.exit();
        pointed = hit;
        if (hit && pointerEvents.TryGetValue(hit, out var entered)) entered.enter();
    }

    void Inspect(GameObject go)
    {
        print($"{go.name}: active {go.activeInHierarchy}, position {go.transform.position}");
        foreach (Component c in go.GetComponents<Component>())
        {
            var values = new List<string>();
            if (c is Behaviour b) values.Add("enabled=" + b.enabled);
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                values.Add(f.Name + "=" + Show(f.GetValue(c)));
            // Fields include inherited ones. Properties are limited to those declared on the
            // component's own type, and indexers are skipped because they need arguments.
            foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (p.GetIndexParameters().Length == 0) values.Add(p.Name + "=" + Show(p.GetValue(c)));
            print("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    /// <summary>
    /// Case order matters. Unity objects come before IEnumerable because a Transform enumerates its
    /// children, and strings come before it because a string enumerates its characters. A destroyed
    /// Unity object shows as "null".
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o ? o.name : "null",
        string s => s,
        IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };
}
