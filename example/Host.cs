/*
 * Turns each typed command into input for the Engine, steps frames with it, and returns the text
 * to print. Start must run first: it resets the Engine, registers the scenes, queues scene 0 and
 * steps once so that the scene is built. Run dispatches on the first word, and every action ends
 * in Frame, which returns null so that Run prints Report: the screen after the last frame and the
 * log lines the command added. Lookups that fail return their own message and step no frame.
 * Screen size is read at each use, so the screen center and swipe lengths follow it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part of the engine: the commands a player types, fed to the engine stand-in as
/// touches, keys, clicks and time, and the screen and log lines printed after each.
/// </summary>
public static class Host
{
    static float W => Screen.width;
    static float H => Screen.height;
    static Vector2 Center => new Vector2(W / 2, H / 2);

    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.Load(0);
        // Load only marks scene 0 as due, so this Step is what builds it.
        Engine.Step();
    }

    public static string Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        string rest = string.Join(" ", w.Skip(1));
        // The log count before any input, so that Report shows only the lines this command caused.
        int logStart = Engine.Log.Count;
        string answer;
        try
        {
            // Commands that index w[1] or w[2] directly throw IndexOutOfRangeException when a word
            // is missing, and Number throws FormatException on a bad number; the catches below
            // turn both into a message.
            answer = w[0] switch
            {
                "tap" => Tap(rest),
                "swipe" => Swipe(rest),
                "drag" => Drag(new Vector2(Number(w[1]), Number(w[2]))),
                "pinch" => Pinch(Number(w[1])),
                "key" => Key(w[1], w.Length > 2 ? Number(w[2]) : 0),
                "click" => Engine.Buttons.Contains(rest) ? Frame(() => Engine.Step(click: rest)) : "no button " + rest + " here\n",
                "enter" => Enter(rest),
                "send" => Send(w[1], w[2]),
                "wait" => Frame(() => { for (int i = 0; i < Frames(Number(w[1])); i++) Engine.Step(); }),
                "look" => Look(),
                "prefs" => string.Join("", Engine.Prefs.Select(p => $"{p.Key} = {p.Value}\n")),
                _ => "unknown command " + w[0] + "\n",
            };
        }
        catch (IndexOutOfRangeException) { answer = "missing word after " + w[0] + "\n"; }
        catch (FormatException) { answer = "not a number in: " + line + "\n"; }
        // Null means frames were stepped, so the report is printed; any other string is an error
        // or a listing and is returned as it is.
        return answer ?? Report(logStart);
    }

    // After the input, one more frame lets the game's reaction show, unless a scene load is due:
    // then the screen shows the loading screen and the load comes with the next frame.
    static string Frame(Action input)
    {
        input();
        if (!Engine.LoadDue) Engine.Step();
        // Returning null is what makes Run print the Report.
        return null;
    }

    /// <summary>
    /// For example, "wait 1" at 1/30 s a frame gives 30 frames, and anything under about 0.017 s
    /// rounds to none.
    /// </summary>
    static int Frames(float seconds) => (int)Math.Round(seconds / Engine.FrameSeconds);

    /// <summary>
    /// InvariantCulture makes "0.5" parse with a dot whatever the machine's locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static Touch Finger(int id, Vector2 at, TouchPhase phase, Vector2 delta = default) =>
        new Touch { fingerId = id, position = at, phase = phase, deltaPosition = delta };

    static string Tap(string name)
    {
        GameObject target = Engine.Find(name);
        // The main camera maps the object's world position to the screen point that the touch
        // lands on.
        if (target == null || Camera.main == null) return "no " + name + " here\n";
        Vector2 at = Camera.main.WorldToScreenPoint(target.transform.position);
        return Frame(() =>
        {
            // The finger never moves, so SwipeManager measures a length of 0, under its 50 pixel
            // minimum, and reports a tap when the touch ends.
            foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended }) Engine.Step(new[] { Finger(0, at, phase) });
        });
    }

    static string Swipe(string direction)
    {
        // A quarter of the screen; on an 800 pixel wide screen "right" moves 200 pixels, well over
        // SwipeManager's 50 pixel minimum.
        var moves = new Dictionary<string, Vector2> { ["up"] = new Vector2(0, H / 4), ["down"] = new Vector2(0, -H / 4), ["left"] = new Vector2(-W / 4, 0), ["right"] = new Vector2(W / 4, 0) };
        return moves.TryGetValue(direction, out Vector2 move) ? Drag(move) : "no swipe " + direction + "\n";
    }

    static string Drag(Vector2 move) => Frame(() =>
    {
        // Begin, one Moved frame carrying the whole move as its delta, then end at the moved
        // point; SwipeManager compares that end with the start.
        Engine.Step(new[] { Finger(0, Center, TouchPhase.Began) });
        Engine.Step(new[] { Finger(0, Center + move, TouchPhase.Moved, move) });
        Engine.Step(new[] { Finger(0, Center + move, TouchPhase.Ended) });
    });

    // Two fingers on a horizontal line; they start far enough apart not to cross when D < 0.
    static string Pinch(float d) => Frame(() =>
    {
        // For d = 100 the fingers start 300 apart and end 400 apart; for d = -100 they start 300
        // apart and end 200 apart.
        var half = new Vector2((200 + Math.Abs(d)) / 2, 0);
        var step = new Vector2(d / 2, 0);
        Engine.Step(new[] { Finger(0, Center - half, TouchPhase.Began), Finger(1, Center + half, TouchPhase.Began) });
        Engine.Step(new[] { Finger(0, Center - half - step, TouchPhase.Moved, new Vector2(-step.x, 0)), Finger(1, Center + half + step, TouchPhase.Moved, step) });
        Engine.Step(new[] { Finger(0, Center - half - step, TouchPhase.Ended), Finger(1, Center + half + step, TouchPhase.Ended) });
    });

    static string Key(string name, float seconds)
    {
        if (!Enum.TryParse(name, out KeyCode key) || key == KeyCode.None) return "no key " + name + "\n";
        // At least one frame, so a key always gets both down and up; with one frame both events
        // come in the same Step.
        int frames = Math.Max(1, Frames(seconds));
        return Frame(() =>
        {
            // The key is held on every frame; KeyDown goes with the first frame and KeyUp with the
            // last.
            for (int i = 0; i < frames; i++) Engine.Step(null, key, i == 0, i == frames - 1);
        });
    }

    static string Enter(string name)
    {
        GameObject trigger = Engine.Find(name), player = Engine.Find("Player");
        Collider box = trigger?.GetComponent<Collider>();
        if (box == null || !box.isTrigger || player == null) return "no trigger " + name + " here\n";
        Vector3 at = trigger.transform.position + box.center;
        // The player goes to the centre of the trigger box but keeps its own height; the next
        // Step's trigger check then sees the overlap.
        player.transform.position = new Vector3(at.x, player.transform.position.y, at.z);
        return Frame(() => Engine.Step());
    }

    static string Send(string name, string method)
    {
        GameObject target = Engine.Find(name);
        if (target == null) return "no " + name + " here\n";
        return Frame(() => target.SendMessage(method));
    }

    static string Look()
    {
        var text = new StringBuilder();
        foreach (GameObject o in Engine.ActiveObjects)
        {
            text.Append(o.name).Append(' ').Append(o.transform.position);
            Quaternion r = o.transform.rotation;
            // For a turn of θ about the vertical axis, r.y = sin(θ/2) and r.w = cos(θ/2). Atan2
            // gives θ/2 in radians, and 360/π turns it into θ in degrees: 90° gives y = w ≈ 0.707,
            // atan2 = π/4, and so 90.
            float yaw = (float)(Math.Atan2(r.y, r.w) * 360 / Math.PI);
            if (Math.Abs(yaw) > 0.01) text.Append($" turned {yaw:0}");
            if (o.renderer != null) text.Append(" textures ").Append(string.Join(",", o.renderer.materials.Select(m => m.mainTexture?.name ?? "-")));
            if (o.animation != null) text.Append(" clip ").Append(o.animation.clip);
            if (o.camera != null) text.Append(" size ").Append(o.camera.orthographicSize.ToString("0.##", CultureInfo.InvariantCulture));
            text.Append('\n');
        }
        return text.ToString();
    }

    // The screen, then the log lines since logStart (a line repeated in a row once, with xN).
    public static string Report(int logStart)
    {
        var text = new StringBuilder("shown: " + string.Join(" | ", Engine.Shown.Select(s => s.Replace("\n", " "))) + "\n");
        List<string> lines = Engine.Log.Skip(logStart).ToList();
        // Runs of equal lines collapse: "a, a, b" prints "a x2" and then "b".
        for (int i = 0; i < lines.Count;)
        {
            int n = 1;
            while (i + n < lines.Count && lines[i + n] == lines[i]) n++;
            text.Append(lines[i]).Append(n > 1 ? " x" + n : "").Append('\n');
            i += n;
        }
        return text.ToString();
    }
}
