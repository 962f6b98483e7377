// A plain stand-in for Unity's UnityEngine (GameObject), written for this project; Unity is not rebuilt.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;      // false for prefabs and for copies still being made
        internal bool persistent;   // kept through scene loads (DontDestroyOnLoad)
        bool m_ActiveSelf = true;
        readonly Transform m_Transform;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool addToScene)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.gameObject = this;
            components.Add(m_Transform);
            if (addToScene)
            {
                inScene = true;
                World.AddRoot(this);
            }
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf) return false;
                Transform parent = m_Transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        // The old Unity property: reads as activeInHierarchy, writes as SetActive.
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            World.Refresh(this);
        }

        // Sets activeSelf on this object and on every descendant.
        public void SetActiveRecursively(bool state)
        {
            foreach (GameObject go in World.Subtree(this)) go.m_ActiveSelf = state;
            World.Refresh(this);
        }

        internal void SetActiveSelfQuietly(bool value)
        {
            m_ActiveSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // The first component of that type, or of a type derived from it.
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        // The first component whose class has that name.
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (c.GetType().Name == type) return c;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // The new component's serialized fields start as Unity's serializer leaves them (see Cloner.FillDefaults).
        // On an active scene object a script gets Awake and OnEnable at once.
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                Debug.LogError("A GameObject already has a Transform.");
                return m_Transform;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            Cloner.FillDefaults(c, 0);
            World.Register(c);
            if (c is MonoBehaviour b) World.Sync(b);
            return c;
        }

        // An active scene object by name, or by a path from a root object ("a/b/c").
        public static GameObject Find(string name)
        {
            return World.Find(name, false);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in World.SceneObjects())
            {
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            }
            return found.ToArray();
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in World.SceneObjects())
            {
                if (go.tag == tag && go.activeInHierarchy) return go;
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            World.Send(this, methodName, false, null, SendMessageOptions.RequireReceiver, false);
        }

        public void SendMessage(string methodName, object value)
        {
            World.Send(this, methodName, true, value, SendMessageOptions.RequireReceiver, false);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            World.Send(this, methodName, true, value, options, false);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            World.Send(this, methodName, false, null, options, false);
        }

        public void BroadcastMessage(string methodName)
        {
            World.Send(this, methodName, false, null, SendMessageOptions.RequireReceiver, true);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            World.Send(this, methodName, true, parameter, SendMessageOptions.RequireReceiver, true);
        }
    }
}
