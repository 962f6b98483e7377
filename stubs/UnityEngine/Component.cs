// A plain stand-in for Unity's UnityEngine (Component, Behaviour), written for this project; Unity is not rebuilt.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool dying;   // being destroyed: gets no more messages

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public override string name
        {
            get { return gameObject != null ? gameObject.name : base.name; }
            set
            {
                if (gameObject != null) gameObject.name = value;
                else base.name = value;
            }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            gameObject.SendMessage(methodName, value);
        }

        public void BroadcastMessage(string methodName)
        {
            gameObject.BroadcastMessage(methodName);
        }

        // Called on a fresh copy made by Instantiate, after its serialized fields were copied.
        internal virtual void AfterCopy(Component original)
        {
        }
    }

    // A component that can be enabled and disabled.
    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour b) World.Sync(b);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && gameObject.activeInHierarchy; }
        }
    }
}
