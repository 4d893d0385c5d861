/*
 * Replays a device session from text: Main resets all state through Start, then hands each
 * standard-input line to Do until input ends. Do either changes input that later frames read (held
 * keys, tilt, the finger and its drag) or acts at once: it sends a message, spawns or clears
 * tagged objects, runs frames or prints the scene. Frame turns the pending finger into this
 * frame's Input.touches and advances it before one Engine frame, and Act always ends with such a
 * frame.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays Unity's part for the scripts: starts at scene 0, reads one command a line from standard
/// input (see README.md) and runs frames of 1/50 s on a 1280 x 720 screen.
/// </summary>
public static class Program
{
    /// <summary>
    /// The touch the next frame reports, or null while no finger is down; Frame replaces it after
    /// each report.
    /// </summary>
    static Touch? finger;
    static Vector2 drag;

    public static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;)
            Do(line);
    }

    // A fresh run: nothing held, nothing saved, scene 0.
    public static void Start()
    {
        // Makes float.Parse and the numbers Show prints use a point as decimal separator on any
        // machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Screen.width = 1280;
        Screen.height = 720;
        Input.acceleration = new Vector3(0, 0, 0);
        Input.held.Clear();
        Input.down.Clear();
        finger = null;
        Time.timeScale = 1;
        PlayerPrefs.DeleteAll();
        Scenes.Register();
        Engine.Load(0);
    }

    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Everything after the command word, with inner spaces kept: "key left shift" gives "left
        // shift".
        string rest = line.Trim().Substring(words[0].Length).Trim();
        // A missing argument reads as 0: "tilt 0.5" gives (0.5, 0, 0).
        float Number(int i) => words.Length > i ? float.Parse(words[i]) : 0;
        switch (words[0])
        {
            case "click":
                Act(rest, "OnMouseDown", null);
                break;
            case "key":
                // Toggles the key: a key not held becomes held and pressed for the next frame, and
                // a held key is released.
                if (!Input.held.Remove(rest))
                {
                    Input.held.Add(rest);
                    Input.down.Add(rest);
                }
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(1), Number(2), Number(3));
                break;
            case "touch":
                // Fewer than two coordinates lift the finger; the drag words are optional.
                finger = words.Length < 3 ? null : new Touch { position = new Vector2(Number(1), Number(2)), phase = TouchPhase.Began };
                drag = new Vector2(Number(3), Number(4));
                break;
            case "send":
                Act(words[1], words[2], words.Length < 4 ? null : Number(3));
                break;
            case "hit":
                // The other object is a fresh prefab named and tagged rest, so it never enters the
                // scene.
                Act("Plane", "OnCollisionEnter", new Collision(Scenes.Prefab(rest, rest)));
                break;
            case "spawn":
                new GameObject(rest) { tag = rest };
                break;
            case "clear":
                // Only active objects are found, and they leave at the end of the next frame.
                foreach (var o in GameObject.FindGameObjectsWithTag(rest)) Object.Destroy(o);
                break;
            case "run":
                // Each second is 50 frames: "run 1.5" runs 75 frames, and "run 0.01" rounds 0.5 to
                // 0 frames.
                for (int i = 0; i < Math.Round(Number(1) * 50); i++) Frame();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // What a click or another object does happens in a frame.
    static void Act(string name, string message, object value)
    {
        var target = GameObject.Find(name);
        if (target) target.SendMessage(message, value);
        else Console.WriteLine("no active object " + name);
        Frame();
    }

    // The finger begins, then stays or moves by its drag each frame.
    static void Frame()
    {
        // Reset first so no touch remains once the finger lifts.
        Input.touches = new Touch[0];
        if (finger is Touch touch)
        {
            Input.touches = new[] { touch };
            // A touch at (100, 200) with drag (5, 0) reports Began now, then Moved at (105, 200)
            // with deltaPosition (5, 0); zero drag gives Stationary.
            finger = new Touch
            {
                position = touch.position + drag,
                deltaPosition = drag,
                phase = drag.x == 0 && drag.y == 0 ? TouchPhase.Stationary : TouchPhase.Moved
            };
        }
        Engine.Frame();
    }

    static void Show()
    {
        Console.WriteLine($"level {Application.loadedLevel} {Application.loadedLevelName}, time scale {Time.timeScale}");
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            string line = $"  {o.name}: position {o.transform.position} rotation {o.transform.eulerAngles}";
            if (o.guiText) line += $", text \"{o.guiText.text}\" {o.guiText.color}";
            if (o.guiTexture) line += $", scale {o.transform.localScale}";
            if (o.GetComponent(typeof(AudioSource)) is AudioSource audio)
                line += (audio.isPlaying ? ", playing" : "") + (audio.lastPlayed ? ", played " + audio.lastPlayed.name : "");
            Console.WriteLine(line);
        }
        Console.WriteLine("saved: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " = " + p.Value)));
    }
}
