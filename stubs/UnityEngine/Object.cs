// Stand-in for the Unity engine: objects, components and the transform hierarchy, with only the
// members that the scripts in src/ call (and the few that a host needs to build a scene).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool alive => true;

        // Unity's bool test: false for null and for an object that has been destroyed.
        public static implicit operator bool(Object exists) => exists != null && exists.alive;

        // The object goes at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
                Host.doomed.Add(go);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool destroyed;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        internal override bool alive => !destroyed;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy)
                Host.Awake(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy)
                Host.Awake(this);
        }

        // Calls the method on every script of an active object, private ones too.
        public void SendMessage(string methodName, object value)
        {
            if (activeInHierarchy)
                foreach (var script in components.OfType<MonoBehaviour>().ToArray())
                    Host.Call(script, methodName, value);
        }

        // Finds active objects only.
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        internal override bool alive => gameObject.alive;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // This object first, then its parents.
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found)
                    return found;
            return default;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }

        public int childCount => children.Count;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        internal bool isActiveAndEnabled => enabled && alive && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StopAllCoroutines() => Host.routines.RemoveAll(r => r.owner == this);
    }

    public class Light : Behaviour { }

    public class Animator : Behaviour { }

    public class Animation : Behaviour { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class MeshCollider : Collider { }

    public class SerializeField : System.Attribute { }
}

// Named in `using` lines of src/ only.
namespace UnityEngine.EventSystems { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.AI { }
