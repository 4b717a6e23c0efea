// Engine stand-in (Unity is not on these machines and is not rebuilt): objects, components and
// scripts, with the engine's rules for destroyed objects, prefabs and copies.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>A destroyed Object equals null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        static bool IsNull(Object o)
        {
            return o is null || o.destroyed;
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>Gone at the end of the frame, or once t seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (!(obj is null))
            {
                Host.Destroy(obj, t);
            }
        }

        /// <summary>The scripts or components of type T on the active objects of the active scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in SceneManagement.SceneManager.objects)
            {
                foreach (Component c in go.components)
                {
                    // Only components are matched, so T as GameObject finds nothing here, unlike
                    // Unity, which returns the active GameObjects.
                    if (c is T t && go.activeSelf)
                    {
                        found.Add(t);
                    }
                }
            }
            return found.ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>Copies a GameObject into the active scene; the copy's Awake runs at once.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be passed; a component throws InvalidCastException here,
            // whereas Unity copies its GameObject and returns the copy's component.
            GameObject source = (GameObject)(Object)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    // MemberwiseClone copies shallowly, so a list or array field stays shared with
                    // the original, unlike Unity, which gives the copy its own serialized values.
                    Component clone = (Component)c.MemberwiseClone();
                    clone.gameObject = copy;
                    if (clone is MonoBehaviour b)
                    {
                        b.awoken = false;
                        b.started = false;
                    }
                    copy.components.Add(clone);
                }
            }
            copy.AwakeAll();
            return (T)(Object)copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool prefab;
        bool active = true;

        /// <summary>
        /// Any string is accepted here; Unity throws on setting a tag that is not defined.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>A new GameObject joins the active scene.</summary>
        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            transform = AddComponent<Transform>();
            if (!prefab)
            {
                SceneManagement.SceneManager.objects.Add(this);
            }
        }

        public bool activeSelf { get { return active; } }

        /// <summary>The first active object of the active scene with this tag.</summary>
        public static GameObject FindWithTag(string tag)
        {
            // An undefined tag gives null in this stub, unlike Unity, which throws.
            return SceneManagement.SceneManager.objects.Find(go => go.activeSelf && go.tag == tag);
        }

        public void SetActive(bool value)
        {
            active = value;
            AwakeAll();
        }

        internal void AwakeAll()
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Host.Awake(b);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour b)
            {
                Host.Awake(b);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found && !c.destroyed)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>Calls the named method, public or private, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Host.Send(b, methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Calls the named method, private ones too, after time seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.Invoke(this, methodName, time);
        }

        /// <summary>Runs the routine to its first yield now, then on in the frames after.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Host.Resume(this, routine);
            return new Coroutine();
        }
    }

    public sealed class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 up { get { return rotation * Vector3.up; } }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }
}
