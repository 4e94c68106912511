// Stand-in for the Unity player loop: keeps the scene's objects and runs frames (Awake, OnEnable,
// Start, triggers, Update, coroutines, Invoke, LateUpdate, destruction, scene loads), with the hooks
// that the console host and the tests use to feed input and read what was printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> toWake = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        static readonly List<(GameObject a, GameObject b)> touching = new List<(GameObject, GameObject)>();
        static readonly List<(GameObject a, GameObject b, bool enter)> contacts = new List<(GameObject, GameObject, bool)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool inFrame;
        static int frameCount;
        internal static string sceneToLoad;

        public static List<string> Output { get; } = new List<string>();
        public static bool Quitting { get; internal set; }
        public static event Action Resetting;
        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed).ToList(); } }

        public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.All; } }

        public static void Print(string line)
        {
            Console.Out.WriteLine(line);
            Output.Add(line);
        }

        public static void Reset()
        {
            objects.Clear(); toWake.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear();
            touching.Clear(); contacts.Clear();
            inFrame = false; frameCount = 0; sceneToLoad = null; Quitting = false;
            Time.Reset(); Input.Reset(); PlayerPrefs.Reset(); Application.Reset(); Physics.ignored.Clear();
            AudioListener.volume = 1f; RenderSettings.skybox = null; RenderSettings.ambientLight = default(Color);
            Output.Clear();
            Resetting?.Invoke();
        }

        public static void Shutdown() { PlayerPrefs.Save(); }

        public static void KeyUp(KeyCode key) { Input.keysUp.Add(key); }
        public static void MouseMove(float x, float y) { Input.mousePosition = new Vector3(x, y, 0f); }
        public static void MouseDown(int button) { Input.down.Add(button); Input.held.Add(button); }
        public static void MouseUp(int button) { Input.up.Add(button); Input.held.Remove(button); }
        public static void Touches(params Touch[] touches) { Input.touches = touches; }
        public static void TriggerEnter(GameObject a, GameObject b) { contacts.Add((a, b, true)); }
        public static void TriggerExit(GameObject a, GameObject b) { contacts.Add((a, b, false)); }
        public static void DrawGizmos(GameObject go)
        {
            foreach (var c in go.GetComponents<MonoBehaviour>())
            {
                Gizmos.matrix = Matrix4x4.identity;
                Gizmos.color = new Color(1f, 1f, 1f);
                Call(c, "OnDrawGizmos");
            }
        }

        public static void Frame(float seconds)
        {
            inFrame = true;
            frameCount++;
            Time.Advance(seconds);
            foreach (GameObject go in toWake.ToList()) Wake(go);
            toWake.Clear();
            StartAll();
            RunPhysics();
            ForEachBehaviour(b => b.started && b.enabled, b => Call(b, "Update"));
            foreach (Coroutine co in coroutines.ToList()) Resume(co);
            foreach (var inv in invokes.ToList())
            {
                if (Time.timeScale <= 0f || Time.time < inv.at) continue;
                invokes.Remove(inv);
                if (inv.owner) Call(inv.owner, inv.method);
            }
            ForEachBehaviour(b => b.started && b.enabled, b => Call(b, "LateUpdate"));
            foreach (var d in toDestroy.ToList().Where(d => Time.time >= d.at))
            {
                toDestroy.Remove(d);
                DestroyNow(d.obj);
            }
            if (sceneToLoad != null) LoadScene();
            Input.EndFrame();
            inFrame = false;
        }

        static void LoadScene()
        {
            string scene = sceneToLoad;
            sceneToLoad = null;
            Print("load scene " + scene);
            foreach (GameObject go in objects.Where(g => !g.keepOnLoad).ToList()) DestroyNow(go);
            Application.SetScene(scene);
        }

        static void ForEachBehaviour(Func<Behaviour, bool> when, Action<Behaviour> act)
        {
            foreach (GameObject go in objects.ToList())
                foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
                    if (go.activeInHierarchy && !b.destroyed && b.awoken && when(b)) act(b);
        }

        static void StartAll()
        {
            bool any = true;
            while (any)
            {
                any = false;
                ForEachBehaviour(b => !b.started && b.enabled, b =>
                {
                    b.started = any = true;
                    object result = Call(b, "Start");
                    if (result is IEnumerator routine && b is MonoBehaviour mb) mb.StartCoroutine(routine);
                });
            }
        }

        static void RunPhysics()
        {
            foreach (var pair in touching.ToList())
                if (pair.a.activeInHierarchy && pair.b.activeInHierarchy) Touch(pair.a, pair.b, "OnTriggerStay");
            foreach (var c in contacts.ToList())
            {
                contacts.Remove(c);
                if (c.a.destroyed || c.b.destroyed || Physics.Ignored(ColliderOf(c.a), ColliderOf(c.b))) continue;
                if (c.enter) touching.Add((c.a, c.b));
                else if (!touching.Remove((c.a, c.b)) && !touching.Remove((c.b, c.a))) continue;
                Touch(c.a, c.b, c.enter ? "OnTriggerEnter" : "OnTriggerExit");
            }
        }

        static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? go.AddComponent<Collider>(); }

        static void Touch(GameObject a, GameObject b, string message)
        {
            foreach (MonoBehaviour m in a.GetComponents<MonoBehaviour>()) Call(m, message, ColliderOf(b));
            foreach (MonoBehaviour m in b.GetComponents<MonoBehaviour>()) Call(m, message, ColliderOf(a));
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        /// <summary>
        /// Outside a frame, Awake and OnEnable wait for the next Frame call, unlike Unity, which
        /// runs them inside AddComponent for an active object.
        /// </summary>
        internal static void ComponentAdded(GameObject go, Component c)
        {
            if (!(c is Behaviour) || !go.activeInHierarchy) return;
            if (inFrame) Wake(go);
            else if (!toWake.Contains(go)) toWake.Add(go);
        }

        /// <summary>
        /// Outside a frame, reactivation also waits for the next Frame call, and that call uses
        /// Wake without reenabled, so behaviours that are already awake get no OnEnable, unlike
        /// Unity's SetActive(true).
        /// </summary>
        internal static void Activated(GameObject go)
        {
            if (inFrame) Wake(go, true);
            else if (!toWake.Contains(go)) toWake.Add(go);
        }

        /// <summary>
        /// No OnDisable is sent here, unlike Unity's SetActive(false); only the object's coroutines
        /// stop.
        /// </summary>
        internal static void Deactivated(GameObject go)
        {
            coroutines.RemoveAll(co => co.owner.gameObject == go);
        }

        static void Wake(GameObject go, bool reenabled = false)
        {
            if (!go.activeInHierarchy) return;
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
            {
                if (b.destroyed) continue;
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                    if (b.enabled && go.activeInHierarchy) Call(b, "OnEnable");
                }
                else if (reenabled && b.enabled) Call(b, "OnEnable");
            }
        }

        internal static object Call(Component target, string name, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
                return null;
            }
        }

        static void LogException(Exception e)
        {
            Print(e.GetType().Name + ": " + e.Message);
        }

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            methods[(type, name)] = found;
            return found;
        }

        internal static void Step(Coroutine co)
        {
            if (!co.owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + co.owner.name + "' is inactive!");
                return;
            }
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            coroutines.Remove(co);
            if (!more) return;
            co.frame = frameCount;
            // Any yielded value other than WaitForSeconds, including a nested IEnumerator or
            // Coroutine, waits one frame here, unlike Unity, which waits for the nested routine to
            // finish.
            co.waitsForTime = co.routine.Current is WaitForSeconds;
            if (co.waitsForTime) co.resumeAt = Time.time + ((WaitForSeconds)co.routine.Current).seconds;
            coroutines.Add(co);
        }

        static void Resume(Coroutine co)
        {
            if (!coroutines.Contains(co) || co.frame == frameCount) return;
            if (!co.owner || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); return; }
            if (co.waitsForTime && (Time.timeScale <= 0f || Time.time < co.resumeAt)) return;
            Step(co);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add((owner, method, Time.time + time));
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            toDestroy.Add((obj, Time.time + t));
        }

        /// <summary>
        /// No OnDisable or OnDestroy is sent here, unlike Unity's destruction.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
                objects.Remove(go);
                toWake.Remove(go);
                touching.RemoveAll(p => p.a == null || p.b == null);
                coroutines.RemoveAll(co => co.owner.gameObject == go);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                // A Transform is removed like any other component here, unlike Unity, which
                // refuses to destroy a Transform.
                c.gameObject.components.Remove(c);
            }
            else if (obj != null) obj.destroyed = true;
        }
    }
}
