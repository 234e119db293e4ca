// Stands in for Unity's player loop, which cannot run here: the component lifecycle (Awake, OnEnable,
// Start, Update, OnDisable), coroutines, deferred Destroy and LoadScene, Instantiate, and the
// Time, Input, Screen, Application and Debug statics. The console host (stubs/Player) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FRAME_TIME = 1f / 60f;

        static readonly List<GameObject> sObjects = new List<GameObject>();
        static readonly List<Object> sDestroyQueue = new List<Object>();
        static readonly List<KeyValuePair<MonoBehaviour, Coroutine>> sCoroutines = new List<KeyValuePair<MonoBehaviour, Coroutine>>();
        static readonly Dictionary<string, MethodInfo> sMessages = new Dictionary<string, MethodInfo>();
        static string sPendingScene;
        static int sBuilding;

        public static string SceneName { get; private set; }
        public static bool QuitRequested { get; set; }
        /// <summary>Everything printed: scenes, logs, sounds, URLs, ads, shares, errors.</summary>
        public static readonly List<string> Output = new List<string>();
        public static readonly List<string> Errors = new List<string>();

        public static void Print(string line)
        {
            Output.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>An exception from the game: printed, kept in Errors, not thrown (as Unity logs it).</summary>
        public static void Error(Exception e)
        {
            string line = "[error] " + e;
            Errors.Add(line);
            Output.Add(line);
            Console.Error.WriteLine(line);
        }

        // ---- objects ----
        internal static void Register(GameObject go) { sObjects.Add(go); }

        public static IEnumerable<GameObject> Objects { get { return sObjects.ToArray(); } }

        internal static GameObject Find(string name)
        {
            foreach (var go in sObjects) if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static T FindComponent<T>() where T : Component
        {
            foreach (var go in sObjects)
            {
                if (!go.activeInHierarchy) continue;
                var c = go.GetComponent<T>();
                if (c != null) return c;
            }
            return null;
        }

        static void Walk(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var child in go.transform.mChildren) Walk(child.gameObject, list);
        }

        /// <summary>Runs a change of active state or parent, then the messages of every object it turned on or off.</summary>
        internal static void ChangeActive(GameObject go, Action change)
        {
            var tree = new List<GameObject>();
            Walk(go, tree);
            var before = new List<bool>();
            foreach (var g in tree) before.Add(g.activeInHierarchy);
            change();
            if (sBuilding > 0 || !go.mInScene) return;
            for (int i = 0; i < tree.Count; ++i)
            {
                bool now = tree[i].activeInHierarchy;
                if (now == before[i]) continue;
                foreach (var c in tree[i].mComponents.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if (mb == null) continue;
                    if (now) Activate(mb); else Deactivate(mb);
                }
            }
        }

        internal static void ChangeEnabled(Behaviour b, bool value)
        {
            b.mEnabled = value;
            var mb = b as MonoBehaviour;
            if (mb == null || sBuilding > 0 || !b.gameObject.mInScene || !b.gameObject.activeInHierarchy) return;
            if (value) Activate(mb); else Deactivate(mb);
        }

        internal static void ComponentAdded(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb != null && sBuilding == 0 && c.gameObject.mInScene && c.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.mAwoken)
            {
                mb.mAwoken = true;
                Send(mb, "Awake");
            }
            if (mb.mEnabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        static void Deactivate(MonoBehaviour mb)
        {
            if (mb.mAwoken && mb.mEnabled) Send(mb, "OnDisable");
            // This also runs when a single behaviour is disabled, so disabling one drops its
            // coroutines; Unity stops coroutines only when the object is deactivated or destroyed,
            // not on enabled = false.
            sCoroutines.RemoveAll(p => ReferenceEquals(p.Key, mb));
        }

        /// <summary>Activates every active object of a tree built with the lifecycle held back.</summary>
        internal static void BeginBuild() { sBuilding++; }
        internal static void EndBuild(IEnumerable<GameObject> built)
        {
            sBuilding--;
            ActivateAll(built);
        }

        static void ActivateAll(IEnumerable<GameObject> built)
        {
            var mbs = new List<MonoBehaviour>();
            foreach (var go in built)
            {
                if (!go.activeInHierarchy || !go.mInScene) continue;
                foreach (var c in go.mComponents) if (c is MonoBehaviour) mbs.Add((MonoBehaviour)c);
            }
            foreach (var mb in mbs) Activate(mb);
        }

        // ---- messages ----
        static MethodInfo FindMessage(Type type, string message, int argCount)
        {
            string key = type.FullName + ":" + message + ":" + argCount;
            MethodInfo found;
            if (sMessages.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == message && m.GetParameters().Length == argCount) { found = m; break; }
                }
                if (found != null) break;
            }
            sMessages[key] = found;
            return found;
        }

        /// <summary>Calls a message (a method found by name, private or not) as Unity does; errors are printed, not thrown.</summary>
        public static bool Send(MonoBehaviour mb, string message, params object[] args)
        {
            var m = FindMessage(mb.GetType(), message, args.Length);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(mb, args);
                if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r);
            }
            catch (TargetInvocationException e) { Error(e.InnerException); }
            return true;
        }

        /// <summary>OnApplicationPause(paused) to every active MonoBehaviour.</summary>
        public static void SendPause(bool paused)
        {
            foreach (var mb in ActiveBehaviours()) Send(mb, "OnApplicationPause", paused);
        }

        public static List<MonoBehaviour> ActiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in sObjects.ToArray())
            {
                if (go.mDestroyed || !go.activeInHierarchy) continue;
                foreach (var c in go.mComponents)
                {
                    var mb = c as MonoBehaviour;
                    if (mb != null && mb.mEnabled && !mb.mDestroyed) list.Add(mb);
                }
            }
            return list;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(routine);
            if (Advance(co)) sCoroutines.Add(new KeyValuePair<MonoBehaviour, Coroutine>(owner, co));
            return co;
        }

        static bool Advance(Coroutine co)
        {
            if (co.mWait > 0f) { co.mWait -= FRAME_TIME; return true; }
            try
            {
                if (!co.mRoutine.MoveNext()) return false;
            }
            catch (Exception e) { Error(e); return false; }
            // Only WaitForSeconds is understood, counted down in fixed frames; yielding a
            // Coroutine here resumes after one frame, whereas Unity waits for that coroutine to
            // finish.
            var wait = co.mRoutine.Current as WaitForSeconds;
            if (wait != null) co.mWait = wait.mSeconds - FRAME_TIME;
            return true;
        }

        // ---- frames ----
        /// <summary>One frame; the player's input of the frame comes after its Start calls and before its Updates, as the event system gives it.</summary>
        public static void Step(Action input = null)
        {
            Time.time += FRAME_TIME;
            // children before the objects that made them (the later first): a DamageText starts before its DamagePrinter hides it
            var starting = ActiveBehaviours();
            starting.Reverse();
            foreach (var mb in starting)
            {
                if (mb.mStarted || !mb.mAwoken || mb.mDestroyed || !mb.gameObject.activeInHierarchy) continue;
                mb.mStarted = true;
                Send(mb, "Start");
            }
            if (input != null) input();
            // Only Start and Update are sent each frame; FixedUpdate and LateUpdate, which Unity
            // also calls, are never sent here.
            foreach (var mb in ActiveBehaviours())
            {
                if (mb.mStarted && !mb.mDestroyed && mb.mEnabled && mb.gameObject.activeInHierarchy) Send(mb, "Update");
            }
            foreach (var p in sCoroutines.ToArray())
            {
                if (p.Key.mDestroyed || !p.Key.gameObject.activeInHierarchy) continue;
                if (!Advance(p.Value)) sCoroutines.Remove(p);
            }
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            while (sDestroyQueue.Count > 0)
            {
                var list = sDestroyQueue.ToArray();
                sDestroyQueue.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            if (sPendingScene != null)
            {
                string scene = sPendingScene;
                sPendingScene = null;
                LoadScene(scene);
            }
        }

        internal static void Destroy(Object obj)
        {
            if (!(obj is null) && !obj.mDestroyed) sDestroyQueue.Add(obj);
        }

        /// <summary>
        /// Sends OnDisable but never OnDestroy, which Unity calls on each destroyed MonoBehaviour
        /// that had been awoken.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj.mDestroyed) return;
            var c = obj as Component;
            if (c != null)
            {
                var mb = c as MonoBehaviour;
                if (mb != null && c.gameObject.activeInHierarchy) Deactivate(mb);
                c.mDestroyed = true;
                c.gameObject.mComponents.Remove(c);
                return;
            }
            var go = obj as GameObject;
            if (go == null) { obj.mDestroyed = true; return; }
            var tree = new List<GameObject>();
            Walk(go, tree);
            foreach (var g in tree)
            {
                bool active = g.activeInHierarchy;
                foreach (var comp in g.mComponents)
                {
                    var mb = comp as MonoBehaviour;
                    if (mb != null && active) Deactivate(mb);
                    comp.mDestroyed = true;
                }
            }
            var parent = go.transform.mParent;
            if (!(parent is null)) parent.mChildren.Remove(go.transform);
            go.transform.mParent = null;
            foreach (var g in tree) { g.mDestroyed = true; sObjects.Remove(g); }
        }

        internal static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.mKeep = true;
        }

        // ---- scenes ----
        internal static void RequestScene(string name) { sPendingScene = name; }

        /// <summary>Unloads the scene (all but DontDestroyOnLoad objects) and builds the named one at once.</summary>
        public static void LoadScene(string name)
        {
            foreach (var go in sObjects.ToArray())
            {
                if (!go.mDestroyed && go.transform.mParent is null && !go.mKeep) DestroyNow(go);
            }
            sCoroutines.Clear();
            SceneName = name;
            Print("[scene] " + name);
            SceneLoader.Build(name);
        }

        // ---- Instantiate ----
        static readonly Dictionary<Type, FieldInfo[]> sFields = new Dictionary<Type, FieldInfo[]>();

        /// <summary>The fields a copy takes over, as Unity serialises them: the public ones (a private field keeps its initializer).</summary>
        internal static FieldInfo[] CopiedFields(Type type)
        {
            FieldInfo[] fields;
            if (sFields.TryGetValue(type, out fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
            {
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly));
            }
            fields = list.ToArray();
            sFields[type] = fields;
            return fields;
        }

        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            var go = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            sBuilding++;
            GameObject copy = CopyTree(go, map, true);
            FixReferences(map);
            if (!(parent is null)) copy.transform.SetParent(parent, false);
            if (placed) { copy.transform.position = position; copy.transform.rotation = rotation; }
            sBuilding--;
            var tree = new List<GameObject>();
            Walk(copy, tree);
            ActivateAll(tree);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CopyTree(GameObject go, Dictionary<object, object> map, bool root)
        {
            var copy = new GameObject(root ? go.name + "(Clone)" : go.name, true);
            copy.mActiveSelf = go.mActiveSelf;
            map[go] = copy;
            var t = (RectTransform)go.transform;
            var ct = (RectTransform)copy.transform;
            map[t] = ct;
            ct.localPosition = t.localPosition; ct.localRotation = t.localRotation; ct.localScale = t.localScale;
            ct.sizeDelta = t.sizeDelta; ct.pivot = t.pivot;
            foreach (var c in go.mComponents)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.mGameObject = copy;
                var b = c as Behaviour;
                if (b != null) ((Behaviour)cc).mEnabled = b.mEnabled;
                foreach (var f in CopiedFields(c.GetType()))
                {
                    object v = f.GetValue(c);
                    // Any other reference-typed field, including a [Serializable] plain class, is
                    // shared with the original here, while Unity gives the copy its own instance.
                    if (v is IList) v = v is Array ? ((Array)v).Clone() : Activator.CreateInstance(v.GetType(), v); // its own list
                    f.SetValue(cc, v);
                }
                copy.mComponents.Add(cc);
                map[c] = cc;
            }
            foreach (var child in go.transform.mChildren)
            {
                var cc = CopyTree(child.gameObject, map, false);
                cc.transform.mParent = ct;
                ct.mChildren.Add(cc.transform);
            }
            return copy;
        }

        /// <summary>Points a copy's references into the copied tree at the copies (lists and arrays too).</summary>
        static void FixReferences(Dictionary<object, object> map)
        {
            foreach (var pair in new List<KeyValuePair<object, object>>(map))
            {
                var cc = pair.Value as Component;
                if (cc == null || cc is Transform) continue;
                foreach (var f in CopiedFields(cc.GetType()))
                {
                    object v = f.GetValue(cc);
                    if (v == null) continue;
                    object mapped;
                    if (map.TryGetValue(v, out mapped)) { f.SetValue(cc, mapped); continue; }
                    var list = v as IList;
                    if (list == null) continue;
                    for (int i = 0; i < list.Count; ++i)
                    {
                        if (list[i] != null && map.TryGetValue(list[i], out mapped)) list[i] = mapped;
                    }
                }
            }
        }
    }

    public sealed class Coroutine
    {
        internal readonly IEnumerator mRoutine;
        internal float mWait;
        internal Coroutine(IEnumerator routine) { mRoutine = routine; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float mSeconds;
        public WaitForSeconds(float seconds) { mSeconds = seconds; }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 second in this stub; Unity reports the measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return Engine.FRAME_TIME; } }
        public static float time { get; internal set; }
        /// <summary>
        /// The same as time, which advances only per stepped frame; in Unity this is real time
        /// since startup, independent of frames.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        static readonly HashSet<KeyCode> sHeld = new HashSet<KeyCode>();

        public static bool multiTouchEnabled { get; set; }
        public static bool GetKey(KeyCode key) { return sHeld.Contains(key); }

        /// <summary>The host holds a key down (true) or lets it go (false).</summary>
        public static void SetKey(KeyCode key, bool held) { if (held) sHeld.Add(key); else sHeld.Remove(key); }
    }

    public static class Screen
    {
        /// <summary>
        /// Stored only and without effect, unlike Unity, where setting it switches the display
        /// mode.
        /// </summary>
        public static bool fullScreen { get; set; }
        /// <summary>
        /// Fixed at 720 by 1280 here; Unity gives the actual screen or window size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    public enum SystemLanguage { English = 10, Japanese = 22 }

    public static class Application
    {
        static string sPersistentDataPath;

        /// <summary>VOXELROGUE_DATA_PATH, else the folder SaveData under the working directory.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (sPersistentDataPath == null)
                {
                    string path = Environment.GetEnvironmentVariable("VOXELROGUE_DATA_PATH");
                    if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "SaveData");
                    Directory.CreateDirectory(path);
                    sPersistentDataPath = path;
                }
                return sPersistentDataPath;
            }
        }

        /// <summary>VOXELROGUE_LANGUAGE (English or Japanese), else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage lang;
                string value = Environment.GetEnvironmentVariable("VOXELROGUE_LANGUAGE");
                return Enum.TryParse(value, true, out lang) ? lang : SystemLanguage.English;
            }
        }

        /// <summary>
        /// Stored but unused: frames advance only when Step is called, each by FRAME_TIME, while
        /// Unity paces its frames by this value.
        /// </summary>
        public static int targetFrameRate { get; set; }

        /// <summary>
        /// Only raises QuitRequested and prints; Unity ends the player.
        /// </summary>
        public static void Quit()
        {
            Engine.QuitRequested = true;
            Engine.Print("[quit]");
        }

        /// <summary>
        /// Prints the URL instead of opening it, as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("[url] " + url); }

        static readonly byte[] BLANK_PNG = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        /// <summary>Nothing is rendered: the screenshot is a blank image under persistentDataPath.</summary>
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.Combine(persistentDataPath, filename);
            File.WriteAllBytes(path, BLANK_PNG);
            Engine.Print("[screenshot] " + path);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("[log] " + message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
    }
}
