// Stand-in for the engine's host side (the player loop of UnityEngine): it registers scene
// builders, loads scenes, steps frames with the input the host queues, and keeps the screen
// (what the last Repaint pass showed) and the log. Not the engine; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameSeconds = 1f / 30;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<string> log = new List<string>();
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(CharacterController, Collider)> inside = new HashSet<(CharacterController, Collider)>();
        static readonly HashSet<Renderer> visible = new HashSet<Renderer>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<string> shownNow, buttonsNow;
        static string clickText;
        static int dueScene = -1;
        static AsyncOperation dueOperation;
        static bool building;
        static double clock;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
        }

        public static IReadOnlyList<string> Log => log;
        public static IReadOnlyList<string> Shown { get; private set; } = new List<string>();
        public static IReadOnlyList<string> Buttons { get; private set; } = new List<string>();
        public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;
        public static bool HasQuit { get; private set; }
        public static bool LoadDue => dueScene >= 0;
        public static IEnumerable<GameObject> ActiveObjects => objects.Where(o => o.activeInHierarchy).ToList();

        public static void Register(int index, string name, Action build) => scenes[index] = (name, build);

        // A fresh start: no objects, no saved prefs, time at zero.
        public static void Reset()
        {
            Unload();
            log.Clear();
            PlayerPrefs.values.Clear();
            Shown = Buttons = new List<string>();
            clock = Time.time = 0; Time.timeScale = 1; AudioListener.volume = 1; QualitySettings.level = 3;
            Application.loadedLevel = 0; Application.loadedLevelName = "";
            dueScene = -1; HasQuit = false;
        }

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static AsyncOperation Load(int index)
        {
            if (!scenes.ContainsKey(index)) { Debug.Log("error: scene " + index + " is not in the build"); return null; }
            dueScene = index;
            return dueOperation = new AsyncOperation();
        }

        internal static void Quit()
        {
            HasQuit = true;
            Debug.Log("quit");
        }

        // One frame: a due scene load, Awake/Start, visibility, triggers, Update, coroutines,
        // LateUpdate, the OnGUI passes (key and click events, then Repaint), due Destroys.
        public static void Step(Touch[] touches = null, KeyCode key = KeyCode.None, bool keyDown = false, bool keyUp = false, string click = null)
        {
            if (dueScene >= 0) LoadNow();
            Input.frameTouches = touches ?? new Touch[0];
            // Only one key is held per frame in this stub, while Unity tracks every key that is
            // down.
            Input.held = new HashSet<KeyCode> { key };
            Input.released = keyUp ? key : KeyCode.None;
            // Each frame lasts a fixed FrameSeconds times timeScale here; Unity measures the real
            // time a frame took.
            Time.deltaTime = FrameSeconds * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;

            foreach (MonoBehaviour b in Active<MonoBehaviour>())
                if (Live(b) && b.enabled && b.awoken && !b.started) { b.started = true; Call(b, "Start"); }
            // A renderer here counts as seen whenever its object is active, whatever the cameras
            // show, while Unity sends OnBecameVisible only when some camera sees the renderer.
            CheckVisibility();
            CheckTriggers();
            Each("Update");
            RunRoutines();
            Each("LateUpdate");
            if (keyDown) Gui(EventType.KeyDown, key);
            if (keyUp) Gui(EventType.KeyUp, key);
            if (click != null) { clickText = click; Gui(EventType.MouseUp, KeyCode.None); clickText = null; }
            shownNow = new List<string>(); buttonsNow = new List<string>();
            // Unity also sends a Layout event to OnGUI before each event; this stub sends none.
            Gui(EventType.Repaint, KeyCode.None);
            foreach (GUIText t in Active<GUIText>()) if (t.enabled) Show(t.text);
            Shown = shownNow; Buttons = buttonsNow;
            shownNow = buttonsNow = null;
            // Destroys take effect here after the Repaint pass, while Unity completes them after
            // the Update loop and before rendering.
            foreach (var d in destroys.Where(d => d.at <= clock + 1e-4).ToList()) { destroys.Remove(d); Kill(d.target); }
        }

        static void LoadNow()
        {
            int index = dueScene;
            dueScene = -1;
            Unload();
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].name;
            building = true;
            try { scenes[index].build(); } finally { building = false; }
            Debug.Log("scene: " + scenes[index].name);
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) Wake(o);
            dueOperation.isDone = true;
        }

        // Every old object goes; statics stay.
        static void Unload()
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            objects.Clear(); destroys.Clear(); routines.Clear(); inside.Clear(); visible.Clear();
        }

        internal static List<T> Active<T>() where T : Component =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        static bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy;

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Active<MonoBehaviour>()) if (Live(b) && b.enabled && b.started) Call(b, message);
        }

        static void Gui(EventType type, KeyCode key)
        {
            Event.current = new Event { type = type, keyCode = key };
            Each("OnGUI");
            Event.current = new Event { type = EventType.Repaint };
        }

        internal static void Show(string text)
        {
            if (shownNow != null && !string.IsNullOrWhiteSpace(text)) shownNow.Add(text.Trim());
        }

        internal static bool Button(string text, GUIStyle style)
        {
            string label = string.IsNullOrWhiteSpace(text) ? "[" + style?.name + "]" : text.Trim();
            if (Event.current.type == EventType.Repaint) { shownNow.Add(label); buttonsNow.Add(label); buttonsNow.Add(style?.name); }
            if (Event.current.type != EventType.MouseUp || clickText == null || (label != clickText && style?.name != clickText)) return false;
            clickText = null;
            return true;
        }

        static void CheckVisibility()
        {
            foreach (Renderer r in objects.SelectMany(o => o.components.OfType<Renderer>()).ToList())
                if (r.gameObject.activeInHierarchy != visible.Contains(r))
                    SetVisible(r, !visible.Contains(r));
        }

        static void SetVisible(Renderer r, bool seen)
        {
            if (seen) visible.Add(r); else visible.Remove(r);
            Send(r.gameObject, seen ? "OnBecameVisible" : "OnBecameInvisible", false);
        }

        static void CheckTriggers()
        {
            List<Collider> triggers = Active<Collider>().Where(t => t.isTrigger).ToList();
            foreach (CharacterController cc in Active<CharacterController>())
                foreach (Collider t in triggers.Where(t => t.gameObject != cc.gameObject))
                {
                    if (!Live(cc) || !Live(t)) continue;
                    bool now = cc.Overlaps(t);
                    if (now == inside.Contains((cc, t))) continue;
                    if (now) inside.Add((cc, t)); else inside.Remove((cc, t));
                    string message = now ? "OnTriggerEnter" : "OnTriggerExit";
                    Send(t.gameObject, message, true, cc);
                    Send(cc.gameObject, message, true, t);
                }
            inside.RemoveWhere(p => !Live(p.Item1) || !Live(p.Item2));
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e) { Error(e, r.owner, "coroutine"); return false; }
            if (r.body.Current is WaitForSeconds w) r.until = clock + w.seconds;
            return true;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed) { routines.Remove(r); continue; }
                object wait = r.body.Current;
                bool ready = wait is WaitForSeconds ? clock >= r.until - 1e-4 : !(wait is AsyncOperation op) || op.isDone;
                if (ready && !Advance(r)) routines.Remove(r);
            }
        }

        internal static void Destroy(Object target, float seconds)
        {
            if (target) destroys.Add((target, clock + seconds));
        }

        static void Kill(Object target)
        {
            if (!target) return;
            if (target is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var o = (GameObject)target;
            foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
            foreach (Renderer r in o.components.OfType<Renderer>()) if (visible.Contains(r)) SetVisible(r, false);
            o.destroyed = true;
            foreach (Component part in o.components) part.destroyed = true;
            o.transform.parent = null;
            objects.Remove(o);
        }

        internal static void Wake(GameObject o)
        {
            if (building || !o.activeInHierarchy) return;
            foreach (Component c in o.components.ToList()) if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
            foreach (Transform child in o.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static bool Send(GameObject o, string message, bool activeOnly, params object[] args)
        {
            bool received = false;
            if (activeOnly && !o.activeInHierarchy) return false;
            foreach (Component c in o.components.ToList()) if (!c.destroyed) received |= Call(c, message, args);
            return received;
        }

        // Messages are found by name, public or private, as the engine does.
        static bool Call(Component c, string message, params object[] args)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1);
                methods[(type, message)] = m;
            }
            if (m == null) return false;
            try
            {
                object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { args.FirstOrDefault() });
                if (result is IEnumerator routine) StartRoutine((MonoBehaviour)c, routine);
            }
            catch (TargetInvocationException e) { Error(e.InnerException, c, message); }
            return true;
        }

        static void Error(Exception e, Component c, string where) =>
            Debug.Log($"error: {e.GetType().Name} in {c.GetType().Name}.{where}: {e.Message}");
    }
}
