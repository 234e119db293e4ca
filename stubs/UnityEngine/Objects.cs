// Stands in for Unity's object model (Object, GameObject, Component, MonoBehaviour, Transform, Camera,
// AudioSource, Resources), which cannot run here: names, components, hierarchy, active state and the
// local/world transform do their real work; nothing is rendered and no sound is played.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool mDestroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.mDestroyed;
            bool bNull = b is null || b.mDestroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.mDestroyed; }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static Object Instantiate(Object original) { return Engine.Clone(original, null, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Clone(original, null, true, position, rotation);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Engine.Clone(original, parent, true, position, rotation);
        }
        public static void Destroy(Object obj) { Engine.Destroy(obj); }
        public static void DontDestroyOnLoad(Object target) { Engine.DontDestroyOnLoad(target); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActiveSelf = true;
        internal bool mInScene = true;      // false for prefabs and loaded resources (assets)
        internal bool mKeep;                // DontDestroyOnLoad

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            mInScene = inScene;
            // A new GameObject gets a RectTransform in this stub, unlike Unity, where a plain
            // GameObject gets a Transform and only UI objects get a RectTransform.
            var t = new RectTransform();
            t.mGameObject = this;
            mComponents.Add(t);
            if (inScene) Engine.Register(this);
        }

        public Transform transform { get { return (Transform)mComponents[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return mActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return mActiveSelf && (transform.mParent is null || transform.mParent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value) return;
            Engine.ChangeActive(this, () => mActiveSelf = value);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in mComponents) if (c is T && !c.mDestroyed) return c as T;
            return null;
        }

        /// <summary>
        /// This stub also searches inactive objects. In Unity, GetComponentInChildren without
        /// arguments skips inactive GameObjects.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (var child in transform.mChildren)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.mGameObject = this;
            mComponents.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public static GameObject Find(string name) { return Engine.Find(name); }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject { get { return mGameObject; } }
        public Transform transform { get { return mGameObject.transform; } }
        public new string name { get { return mGameObject.name; } set { mGameObject.name = value; } }
        public T GetComponent<T>() where T : class { return mGameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return mGameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool mEnabled = true;
        public bool enabled
        {
            get { return mEnabled; }
            set { if (mEnabled != value) Engine.ChangeEnabled(this, value); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool mAwoken;
        internal bool mStarted;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        Vector3 mLocalPosition = Vector3.zero;
        Quaternion mLocalRotation = Quaternion.identity;
        Vector3 mLocalScale = Vector3.one;

        public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }
        public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; } }
        public Vector3 localEulerAngles { get { return mLocalRotation.eulerAngles; } set { mLocalRotation = Quaternion.Euler(value); } }
        public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; } }

        public Vector3 lossyScale
        {
            get { return mParent is null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); }
        }
        public Quaternion rotation
        {
            get { return mParent is null ? mLocalRotation : mParent.rotation * mLocalRotation; }
            set { mLocalRotation = mParent is null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return mParent is null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
            set { mLocalPosition = mParent is null ? value : mParent.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
        }

        public Transform parent { get { return mParent; } set { SetParent(value, true); } }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Engine.ChangeActive(gameObject, () =>
            {
                if (!(mParent is null)) mParent.mChildren.Remove(this);
                mParent = newParent;
                if (!(newParent is null)) newParent.mChildren.Add(this);
            });
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
        }

        /// <summary>
        /// This stub matches only an immediate child's exact name. Unity's Find, which FindChild
        /// stands for, also accepts slash-separated paths through deeper children.
        /// </summary>
        public Transform FindChild(string n)
        {
            foreach (var c in mChildren) if (c.gameObject.name == n) return c;
            return null;
        }

        public IEnumerator GetEnumerator() { return new List<Transform>(mChildren).GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// This stub fixes the vertical field of view at 60 degrees. Unity's Camera has a settable
        /// fieldOfView that only defaults to 60.
        /// </summary>
        const float FIELD_OF_VIEW = 60f;

        public Color backgroundColor = Color.black;

        /// <summary>
        /// This stub returns a Camera found by FindComponent with no tag check. Unity's Camera.main
        /// returns the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return Engine.FindComponent<Camera>(); } }

        /// <summary>Perspective projection onto a Screen.width x Screen.height screen; z is the depth.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float f = Screen.height * 0.5f / (float)Math.Tan(FIELD_OF_VIEW * Math.PI / 360.0);
            if (v.z == 0f) return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
            return new Vector3(Screen.width * 0.5f + v.x / v.z * f, Screen.height * 0.5f + v.y / v.z * f, v.z);
        }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public void Play() { Engine.Print(string.Format("[sound] {0}{1} (volume {2:F1})", clip, loop ? " loop" : "", volume)); }
        public void Stop() { Engine.Print(string.Format("[sound] stop {0}", clip)); }
        public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
        public void PlayOneShot(AudioClip c, float volumeScale)
        {
            Engine.Print(string.Format("[sound] {0} (volume {1:F1})", c, volume * volumeScale));
        }
    }

    /// <summary>No asset files are here: each path loads a blank placeholder of the kind its folder holds.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> sLoaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            if (sLoaded.TryGetValue(path, out asset)) return asset;
            // A path outside Sounds/ or Voxels/ is cached and returned as null here. Unity's
            // Resources.Load gives null only when no asset exists at the path, while this stub
            // makes a placeholder for any path in those folders.
            if (path.StartsWith("Sounds/")) asset = new AudioClip { name = path };
            else if (path.StartsWith("Voxels/")) asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
            sLoaded[path] = asset;
            return asset;
        }
    }
}
