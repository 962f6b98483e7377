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
            set { gameObject.tag = value; }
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

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component[] GetComponents(Type type)
        {
            return gameObject.GetComponents(type);
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            gameObject.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            gameObject.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            gameObject.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName)
        {
            gameObject.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            gameObject.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            gameObject.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            gameObject.BroadcastMessage(methodName, options);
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
