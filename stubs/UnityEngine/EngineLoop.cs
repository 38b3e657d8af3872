// Stand-in for the Unity player's frame loop and scene: Awake/Start/Update/FixedUpdate, coroutines,
// deferred Destroy, the 2D trigger step of the physics engine and scene loading. EngineLoop is
// what host/ and the tests drive; nothing in src/ calls it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace UnityEngine
{
    public static class EngineLoop
    {
        const float FrameStep = 1f / 30, FixedStep = 0.02f, TriggerRadius = 0.5f;

        /// <summary>Called with the scene name when a script loads a scene (after the old scene is gone).</summary>
        public static Action<string> SceneLoader;

        /// <summary>Called with the asset path and the blank placeholder when Resources.Load first makes a prefab.</summary>
        public static Action<string, GameObject> PrefabLoader;

        /// <summary>Set once a script has called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        internal static List<GameObject> roots = new List<GameObject>();
        internal static System.Random rng = new System.Random();
        internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
        internal static string dataDir, pendingScene;
        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Object> toDestroy = new List<Object>();
        static readonly List<(GameObject go, Vector3 pos)> objects = new List<(GameObject go, Vector3 pos)>();
        static HashSet<(MonoBehaviour, GameObject)> inside = new HashSet<(MonoBehaviour, GameObject)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double time, fixedTime, ahead;
        static bool loading;
        static int frame;

        /// <summary>Empty scene and prefab cache, time 0, quit flag cleared, Random reseeded,
        /// PlayerPrefs read again from the data folder ($GAME_DATA_DIR, default ~/.local/share/idle-rpg).</summary>
        public static void Reset(int seed)
        {
            roots = new List<GameObject>();
            byName = new Dictionary<string, List<GameObject>>();
            prefabs = new Dictionary<string, GameObject>();
            behaviours = new List<MonoBehaviour>();
            coroutines = new List<Coroutine>();
            toDestroy = new List<Object>();
            inside = new HashSet<(MonoBehaviour, GameObject)>();
            time = fixedTime = ahead = 0;
            frame = 0;
            Time.deltaTime = FrameStep;
            QuitRequested = false;
            pendingScene = null;
            rng = new System.Random(seed);
            dataDir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
            if (string.IsNullOrEmpty(dataDir))
                dataDir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "idle-rpg");
            PlayerPrefs.Load();
        }

        /// <summary>Advances game time by the given seconds, in frames of 1/30 s.</summary>
        public static void Step(float seconds)
        {
            for (ahead += seconds; ahead > FrameStep / 2; ahead -= FrameStep) Frame();
        }

        static void Frame()
        {
            frame++;
            time += FrameStep;
            Time.deltaTime = FrameStep;
            foreach (var b in Live().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Live().Where(b => b.started)) Call(b, "Update");
            while (fixedTime + FixedStep <= time + 1e-6)
            {
                fixedTime += FixedStep;
                Time.deltaTime = FixedStep;
                foreach (var b in Live().Where(b => b.started)) Call(b, "FixedUpdate");
                Triggers();
                Time.deltaTime = FrameStep;
            }
            foreach (var co in coroutines.ToList())
            {
                if (co.done || co.lastFrame == frame) continue;
                if (co.owner.IsGone || !co.owner.go.ActiveInHierarchy) { co.done = true; continue; }
                if (co.wake > time + 1e-6) continue;
                co.www?.Wait();
                Resume(co);
            }
            coroutines.RemoveAll(c => c.done);
            var list = toDestroy;
            string scene = null;
            toDestroy = new List<Object>();
            foreach (var o in list) DestroyNow(o);
            if (pendingScene != null)
            {
                scene = pendingScene;
                pendingScene = null;
                foreach (var g in roots.ToList()) DestroyNow(g);
                coroutines.Clear();
                inside.Clear();
            }
            behaviours.RemoveAll(b => b.IsGone);
            if (scene == null) return;
            loading = true;
            SceneLoader?.Invoke(scene);
            loading = false;
        }

        // Behaviours whose object is active (with all its parents) and that are enabled.
        static List<MonoBehaviour> Live() =>
            behaviours.Where(b => !b.IsGone && b.enabled && b.go.ActiveInHierarchy).ToList();

        // A script that GetComponent adds to a scene object after the scene has loaded stands in
        // for one the scene already had, so it has started too; the others start before their
        // first Update.
        internal static void Added(MonoBehaviour b, bool lookedUp = false)
        {
            behaviours.Add(b);
            Call(b, "Awake");
            if (!lookedUp || loading) return;
            b.started = true;
            Call(b, "Start");
        }

        internal static void Resume(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[error] " + co.owner.GetType().Name + " coroutine: " + e);
                co.done = true;
                return;
            }
            var y = co.routine.Current;
            co.wake = y is WaitForSeconds w ? time + w.seconds : time;
            co.www = y as WWW;
            co.lastFrame = frame;
            if (!coroutines.Contains(co)) coroutines.Add(co);
        }

        static void Call(MonoBehaviour b, string name, params object[] args)
        {
            var m = Method(b.GetType(), name);
            if (m == null) return;
            try { m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Console.Error.WriteLine("[error] " + b.GetType().Name + "." + name + ": " + e); }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (name == "OnTriggerEnter2D" ? 1 : 0));
            return methods[(type, name)] = m;
        }

        // After a physics step: OnTriggerEnter2D(other) once for each active object that has come
        // within the radius of the script's object (x and y only), outside its own parent chain.
        static void Triggers()
        {
            var scripts = Live().Where(b => b.started && Method(b.GetType(), "OnTriggerEnter2D") != null).ToList();
            if (scripts.Count == 0) { inside.Clear(); return; }
            objects.Clear();
            foreach (var r in roots) Collect(r.transform, new Vector3(), new Vector3(1, 1, 1));
            var now = new HashSet<(MonoBehaviour, GameObject)>();
            foreach (var b in scripts)
            {
                if (b.IsGone || !b.enabled || !b.go.ActiveInHierarchy) continue;
                var p = b.transform.position;
                foreach (var (go, q) in objects)
                {
                    float dx = q.x - p.x, dy = q.y - p.y;
                    if (dx * dx + dy * dy > TriggerRadius * TriggerRadius || go == b.go || Related(go, b.go) || go.IsGone) continue;
                    now.Add((b, go));
                    if (!inside.Contains((b, go)) && !toDestroy.Contains(go))
                        Call(b, "OnTriggerEnter2D", go.GetComponent<Collider2D>());
                }
            }
            inside = now;
        }

        // Active objects with their world positions, worked out from the root down.
        static void Collect(Transform t, Vector3 parentPos, Vector3 parentScale)
        {
            if (!t.go.active) return;
            var pos = Vector3.Add(parentPos, Vector3.Scale(parentScale, t.localPosition));
            objects.Add((t.go, pos));
            var scale = Vector3.Scale(parentScale, t.localScale);
            for (int i = 0; i < t.children.Count; i++) Collect(t.children[i], pos, scale);
        }

        static bool Related(GameObject a, GameObject b)
        {
            for (var t = a.transform.parentTr; t != null; t = t.parentTr) if (t.go == b) return true;
            for (var t = b.transform.parentTr; t != null; t = t.parentTr) if (t.go == a) return true;
            return false;
        }

        // Scene objects by name, in the order they were made, for GameObject.Find.
        internal static void Index(GameObject g, bool add)
        {
            if (!g.inScene || g.destroyed) return;
            if (!byName.TryGetValue(g.objName, out var list)) byName[g.objName] = list = new List<GameObject>();
            if (add) list.Add(g); else list.Remove(g);
        }

        internal static List<GameObject> Named(string name) =>
            byName.TryGetValue(name, out var list) ? list : new List<GameObject>();

        internal static void DestroyLater(Object o)
        {
            if (!(o is null) && !toDestroy.Contains(o)) toDestroy.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var c in g.transform.children.ToList()) DestroyNow(c.go);
                var p = g.transform.parentTr;
                if (p != null) p.children.Remove(g.transform); else roots.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
                Index(g, false);
            }
            else if (o is Component c) c.go.components.Remove(c);
            o.destroyed = true;
        }
    }
}
