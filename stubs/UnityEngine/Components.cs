// Engine stand-in (Unity is not on these machines and is not rebuilt): the built-in components,
// physics messages, UI and pointer events that the scripts use. Nothing is drawn; the host's
// physics sends collisions and triggers with SendMessage.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An orthographic camera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = (float)Screen.width / Screen.height;

        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                return go ? go.GetComponent<Camera>() : null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(
                eye.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                eye.y + (position.y / Screen.height * 2 - 1) * orthographicSize,
                eye.z + position.z);
        }
    }

    public class Renderer : Component
    {
        public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
    }

    public class Animator : Behaviour
    {
        readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public bool GetBool(string name)
        {
            return triggers.Contains(name);
        }
    }

    /// <summary>The host's physics step moves the body by its velocity; a force changes the velocity of a body of mass 1.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }

        /// <summary>The force turned by the body's rotation.</summary>
        public void AddRelativeForce(Vector2 relativeForce)
        {
            AddForce(transform.rotation * relativeForce);
        }

        public void MovePosition(Vector2 position)
        {
            transform.position = position;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider2D : Behaviour
    {
        public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    /// <summary>What the host's physics sends with OnCollisionEnter2D: the other object and the contacts.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other, params Vector2[] points)
        {
            gameObject = other;
            if (points.Length == 0)
            {
                points = new Vector2[] { other.transform.position };
            }
            contacts = System.Array.ConvertAll(points, p => new ContactPoint2D { point = p });
        }

        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody2D rigidbody { get { return gameObject.GetComponent<Rigidbody2D>(); } }
        public ContactPoint2D[] contacts { get; }
    }

    /// <summary>What the host's physics sends with OnCollisionEnter.</summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    /// <summary>Editor drawing: there is nothing to draw here.</summary>
    public static class Gizmos
    {
        public static void DrawSphere(Vector3 center, float radius)
        {
        }
    }

    public class Canvas : Behaviour
    {
    }

    public static class GUILayout
    {
        /// <summary>True on the OnGUI pass after the host clicked this label.</summary>
        public static bool Button(string text)
        {
            return Host.Clicked(text);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class ScrollRect : Behaviour
    {
        /// <summary>0 shows the left end of the content, 1 the right end.</summary>
        public float horizontalNormalizedPosition;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public int pointerId;
        public Vector2 position;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
