// Stand-in for the Unity engine, written for this game's scripts: not Unity's code.
// Objects, components, transforms and coroutines, as the scripts and the example use them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.Objects)
            {
                T found = go.activeInHierarchy ? go.GetComponent<T>() : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // What the player sees of this component, printed when it changes; null for nothing.
        internal virtual string Look()
        {
            return null;
        }
    }

    // Positions are world positions: a parent only decides what is active and what Find sees.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent;

        public Transform Find(string name)
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (go.transform.parent == this && go.name == name)
                {
                    return go.transform;
                }
            }
            return null;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            Engine.Coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            Engine.Coroutines.Remove(coroutine);
        }
    }

    public class Coroutine
    {
        private IEnumerator routine;
        internal float resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        // Runs the routine up to its next yield, or to its end.
        internal void Step()
        {
            if (routine.MoveNext())
            {
                resumeAt = Time.time + ((WaitForSeconds)routine.Current).seconds;
                return;
            }
            Engine.Coroutines.Remove(this);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
